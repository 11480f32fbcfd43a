/*
 * Base class for the timed steps of a task. Start raises Starting, runs OnStart, marks the step
 * running and raises Started. Stop and Finish each end a running step once: Stop drops the finish
 * callback and runs OnStop, while Finish raises Finished and then calls the callback given to
 * Start. IsRuning is checked before and again inside a static lock, so every instance of every
 * subclass shares it. Subclasses supply OnStart and OnStop and call Finish themselves; the shown
 * ones do so from a timer callback or a player event.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 步骤抽象
    /// </summary>
    public abstract class AbstractStep : IStep, IDisposable
    {
        /// <summary>
        /// Static, so Start, Stop and Finish of different step instances also wait on each other.
        /// </summary>
        private static readonly object m_Lock = new object();

        /// <summary>
        /// 开始的时候操作
        /// </summary>
        protected abstract void OnStart();

        /// <summary>
        /// 结束的时候操作
        /// </summary>
        protected abstract void OnStop();

        /// <summary>
        ///  当步骤完成时的操作
        /// </summary>
        protected System.Action FinishedAction { get; set; }

        /// <summary>
        /// 步骤开始前事件
        /// </summary>
        public event EventHandler<EventArgs> Starting;

        /// <summary>
        /// 步骤开始后事件
        /// </summary>
        public event EventHandler<EventArgs> Started;
        /// <summary>
        /// 步骤停止前事件
        /// </summary>
        public event EventHandler<EventArgs> Stoping;

        /// <summary>
        /// 步骤停止后事件.
        /// </summary>
        public event EventHandler<EventArgs> Stoped;

        /// <summary>
        /// 步骤完成前事件
        /// </summary>
        public event EventHandler<EventArgs> Finishing;

        /// <summary>
        /// 调用步骤完成动作
        /// </summary>
        public event EventHandler<EventArgs> Finished;

        /// <summary>
        /// 步骤开始后需要的操作
        /// </summary>
        protected System.Action<IStep> StartedAction { get; set; }

        /// <summary>
        /// 标志
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Descr { get; set; }

        /// <summary>
        /// 跳转类型 
        /// </summary>
        public ProgressSkipType SkipType { get; set; }

        /// <summary>
        /// 跳转提示文本
        /// </summary>
        public string SkipText { get; set; } = "跳过";

        /// <summary>
        /// 步骤模式
        /// </summary>
        public StepMode Mode { get; set; }

        /// <summary>
        /// Changed only inside the lock; it stops a double Start and lets only one of Stop or
        /// Finish end a given run.
        /// </summary>
        public bool IsRuning { get; private set; }

        /// <summary>
        /// 开始
        /// </summary>
        public void Start(System.Action finishedAction)
        {
            // Unlocked check as a fast exit; repeated inside the lock because another thread may
            // start the step in between.
            if (IsRuning) return;
            lock (m_Lock)
            {
                if (IsRuning) return;

                Logger.Log("开始步骤...");

                //记录当前任务完成后的操作
                FinishedAction = finishedAction;

                if (Starting != null) Starting(this, EventArgs.Empty);

                // OnStart runs before IsRuning is set. If it throws, the step stays not running
                // and Started is not raised, and a Finish triggered synchronously inside OnStart
                // is ignored.
                OnStart();

                IsRuning = true;

                if (Started != null) Started(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 停止
        /// </summary>
        public void Stop()
        {
            if (!IsRuning) return;
            lock (m_Lock)
            {
                if (!IsRuning) return;

                Logger.Log("停止步骤...");

                if (Stoping != null) Stoping(this, EventArgs.Empty);

                // Clearing the flag here makes a later Finish return early, so a stopped step does
                // not raise Finished or run its finish callback.
                IsRuning = false;
            }
            //抛开
            FinishedAction = null;

            // Stoped and OnStop run after the shared lock is released, so subclass cleanup does
            // not hold it.
            if (Stoped != null) Stoped(this, EventArgs.Empty);

            OnStop();
        }

        /// <summary>
        /// 完成
        /// </summary>
        protected void Finish()
        {
            if (!IsRuning) return;
            lock (m_Lock)
            {
                if (!IsRuning) return;

                Logger.Log("完成步骤...");

                if (Finishing != null) Finishing(this, EventArgs.Empty);

                // Once cleared, a later Stop or second Finish does nothing, so this path runs at
                // most once per Start.
                IsRuning = false;
            }

            if (Finished != null) Finished(this, EventArgs.Empty);

            // FinishedAction is the callback given to Start; it runs after the lock is released
            // and after Finished is raised.
            if (FinishedAction != null)
            {
                FinishedAction();
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public virtual void Dispose()
        {
            Logger.Log("释放资源...");
        }
    }
}

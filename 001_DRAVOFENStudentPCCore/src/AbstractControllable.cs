/*
 * Runs a list of child steps one at a time as a single step. Starting it starts child 0, and each
 * child's completion callback advances to the next child. Once an index past the end is reached,
 * Finish is called on the whole. m_CurrentStepIndex is the shared cursor: it is -1 before any step
 * has run, and SetStep, Next, Prev, Position and ReStart move it. SetStep holds m_Lock and stops
 * the running child before starting another, so the cursor and the running child change together.
 * Lifecycle events of the children are re-raised as the Item* events with the child as sender, and
 * StepIndexChanged reports each newly started index and step.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

    public abstract class AbstractControllable<T> : AbstractStep, IControllable where T : IStep
    {
        /// <summary>
        /// 所有正在管控的任务步骤
        /// </summary>
        protected List<T> Steps { get; set; }

        /// <summary>
        /// 互斥锁
        /// </summary>
        private readonly object m_Lock = new object();

        /// <summary>
        /// 当前步骤编号
        /// </summary>
        private int m_CurrentStepIndex = -1;

        public AbstractControllable(IEnumerable<T> steps)
        {
            if (steps == null)
            {
                throw new ArgumentNullException("steps");
            }

            // steps is enumerated twice, once here for the capacity and again in AddSteps.
            // AddSteps is virtual, so a derived override runs from here, before the derived
            // constructor body.
            Steps = new List<T>(steps.Count());
            AddSteps(steps);
        }

        #region 事件

        public event EventHandler ItemStarting;
        public event EventHandler ItemStarted;
        public event EventHandler ItemStoping;
        public event EventHandler ItemStoped;
        public event EventHandler ItemFinishing;
        public event EventHandler ItemFinished;
        public event EventHandler<StepIndexChangedArg> StepIndexChanged;
        #endregion

        /// <summary>
        /// 当前步骤
        /// </summary>
        public T CurrentStep
        {
            get
            {
                // The index is -1 before the first SetStep and after ReStart, and default(T) is
                // null for reference step types, so callers such as StopCurrentStep must check for
                // null.
                if (m_CurrentStepIndex < 0)
                {
                    return default(T);
                }
                return Steps[m_CurrentStepIndex];
            }
        }

        /// <summary>
        /// 当前步骤号
        /// </summary>
        public int CurrentStepIndex
        {
            get { return m_CurrentStepIndex; }
        }

        /// <summary>
        /// 当前管理的
        /// </summary>
        public int TotalCount
        {
            get
            {
                if (Steps == null)
                {
                    return 0;
                }
                return Steps.Count();
            }
        }

        /// <summary>
        /// 停止当前步骤
        /// </summary>
        private void StopCurrentStep()
        {
            var currentStep = this.CurrentStep;
            if (currentStep != null)
            {
                if (currentStep.IsRuning)
                {
                    currentStep.Stop();
                }
            }
        }

        /// <summary>
        /// 是否还有后续步骤
        /// </summary>
        /// <returns></returns>
        public bool HasNextStep()
        {
            // With three steps, index 1 gives 2 < 3, which is true. Index 2 gives 3 < 3, which is
            // false, so Next from there would call Finish.
            return m_CurrentStepIndex + 1 < Steps.Count;
        }

        /// <summary>
        /// 开始建立步骤
        /// </summary>
        protected override void OnStart()
        {
            //从第0步开始
            Next();
        }

        /// <summary>
        /// 停止当前步骤
        /// </summary>
        protected override void OnStop()
        {
            //当前步骤停止
            this.StopCurrentStep();
        }

        /// <summary>
        /// 添加新步骤
        /// </summary>
        /// <param name="steps"></param>
        public virtual void AddSteps(IEnumerable<T> steps)
        {
            // Each step gets six forwarding handlers that pass the child as sender, so subscribers
            // to Item* can tell which child raised the event. Nothing unsubscribes them.
            foreach (var step in steps)
            {
                Steps.Add(step);

                #region 事件传送带
                step.Starting += (sender, e) =>
                {
                    if (ItemStarting != null)
                    {
                        ItemStarting(sender, e);
                    }
                };
                step.Started += (sender, e) =>
                {
                    if (ItemStarted != null)
                    {
                        ItemStarted(sender, e);
                    }
                };
                step.Stoping += (sender, e) =>
                {
                    if (ItemStoping != null)
                    {
                        ItemStoping(sender, e);
                    }
                };
                step.Stoped += (sender, e) =>
                {
                    if (ItemStoped != null)
                    {
                        ItemStoped(sender, e);
                    }
                };
                step.Finishing += (sender, e) =>
                {
                    if (ItemFinishing != null)
                    {
                        ItemFinishing(sender, e);
                    }
                };
                step.Finished += (sender, e) =>
                {
                    if (ItemFinished != null)
                    {
                        ItemFinished(sender, e);
                    }
                };
                #endregion
            }
        }

        /// <summary>
        /// 尝试获取步骤，步骤号无效时，返回false，否则返回true与相应步骤
        /// </summary>
        /// <param name="index"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private bool TryGetStep(int index, out IStep step)
        {
            step = null;

            if (index >= 0 && index < Steps.Count)
            {
                step = Steps[index];
                return true;
            }

            step = null;
            return false;
        }

        /// <summary>
        /// 重置步骤，重新计时
        /// </summary>
        public void ReStart()
        {
            // Only the cursor is reset. The running child is neither stopped nor restarted, and
            // the next Next or Start begins again at child 0.
            m_CurrentStepIndex = -1;
        }

        /// <summary>
        /// 定位步骤：不启动步骤，下一次 Next()（或开始）从 stepIndex 开始
        /// </summary>
        public void Position(int stepIndex)
        {
            // Position(3) stores 2, so the next Next calls SetStep(3). Position(0) stores -1, the
            // same as ReStart. Until then, CurrentStep returns the child before the target.
            m_CurrentStepIndex = stepIndex - 1;
        }

        /// <summary>
        /// 刷新当前步骤
        /// </summary>
        public void RefreshCurrent()
        {
            // This restarts the current child from its beginning. When nothing has started yet,
            // the -1 index is clamped to 0 in SetStep, which starts the first child.
            this.SetStep(m_CurrentStepIndex);
        }

        /// <summary>
        /// 进入下一步
        /// </summary>
        public void Next()
        {
            this.SetStep(m_CurrentStepIndex + 1);
        }

        /// <summary>
        /// 返回到上一步骤
        /// </summary>
        public void Prev()
        {
            SetStep(m_CurrentStepIndex - 1);
        }

        /// <summary>
        /// 设置步骤
        /// </summary>
        /// <param name="stepIndex"></param>
        public void SetStep(int stepIndex)
        {
            // Negative targets run child 0, so Prev on the first child restarts that child instead
            // of failing.
            if (stepIndex < 0)
            {
                stepIndex = 0;
            }

            lock (m_Lock)
            {
                // The old child is stopped before the new one starts, so this controller never has
                // two children running at once.
                this.StopCurrentStep();

                IStep step;

                if (TryGetStep(stepIndex, out step))
                {
                    // The cursor is updated before Start, so the completion callback's Next
                    // computes its target from the new index. C# lock is re-entrant on the same
                    // thread, so if a child completes synchronously inside Start, the nested Next
                    // runs inside this lock.
                    m_CurrentStepIndex = stepIndex;
                    step.Start(() =>
                    {
                        //next step when current step finished
                        this.Next();
                    });
                    if (StepIndexChanged != null)
                    {
                        StepIndexChanged(this, new StepIndexChangedArg() { CurrentIndex = m_CurrentStepIndex, CurrentStep = step });
                    }
                }
                else
                {
                    //no step to run
                    Finish();
                }
            }
        }
    }
}

/*
 * Step that waits a fixed WaitTime and then finishes. OnStart starts a Stopwatch and a 100 ms
 * timer whose callback calls Finish once the elapsed time reaches WaitTime. CurrentWaitTime,
 * CurrentTime and Progress all read that Stopwatch. Stop and Dispose tear down the timer and the
 * watch.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 等待步骤
    /// </summary>
    public class WaitStep : AbstractStep, Utils.IFixedTime
    {
        /// <summary>
        /// 计时器
        /// </summary>
        private Stopwatch m_Watch;
        private Timer m_Timer;

        private readonly object m_Lock = new object();

        /// <summary>
        /// 等待的步骤
        /// </summary>
        /// <returns></returns>
        public static WaitStep Create(TimeSpan time)
        {
            return new WaitStep
            {
                Title = "正在等待",
                WaitTime = time
            };
        }

        /// <summary>
        /// 等待时间
        /// </summary>
        public TimeSpan WaitTime
        {
            get;
            set;
        }

        /// <summary>
        /// 已等待的时间 
        /// </summary>
        public TimeSpan CurrentWaitTime
        {
            get
            {
                // A stopped Stopwatch keeps its Elapsed value, so the last reading stays available
                // after the step ends.
                return m_Watch == null ? TimeSpan.Zero : m_Watch.Elapsed;
            }
        }

        /// <summary>
        /// 总时间
        /// </summary>
        public TimeSpan TotalTime
        {
            get
            {
                return this.WaitTime;
            }
        }
        /// <summary>
        /// 当前时间
        /// </summary>
        public TimeSpan CurrentTime
        {
            get
            {
                return this.CurrentWaitTime;
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        public Utils.CurrentProgress Progress
        {
            get
            {
                return Utils.CurrentProgress.Create(TotalTime, CurrentTime);
            }
        }

        protected override void OnStop()
        {
            StopTimer();
            StopWatch();
        }

        protected override void OnStart()
        {
            // Clears any timer and watch from an earlier run so an old timer cannot keep calling
            // Finish.
            StopTimer();
            StopWatch();
            m_Watch = new Stopwatch();
            m_Watch.Start();
            m_Timer = new System.Threading.Timer(o =>
            {
                // The timer is not torn down here, so ticks keep calling Finish until Stop or
                // Dispose; only the first call ends the step because Finish checks IsRuning. With
                // WaitTime zero, the tick at time zero finishes at once.
                if (CurrentWaitTime >= WaitTime)
                    Finish();
            }, null, 0, 100);
        }

        private void StopTimer()
        {
            lock (m_Lock)
            {
                if (m_Timer != null)
                {
                    m_Timer.Dispose();
                    m_Timer = null;
                }
            }
        }

        private void StopWatch()
        {
            lock (m_Lock)
            {
                if (m_Watch != null)
                {
                    m_Watch.Stop();
                }
            }
        }

        public override void Dispose()
        {
            StopTimer();
            StopWatch();
            base.Dispose();
        }
    }
}

/*
 * Step for the answering phase that only measures elapsed time with a Stopwatch; it never calls
 * Finish, so it ends only when Stop is called.
 */
using System.Diagnostics;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 做题步骤-做题过程
    /// </summary>
    public class NormalStep : AbstractStep
    {
        /// <summary>
        /// 计时器
        /// </summary>
        private Stopwatch m_Watch;
        private readonly object m_Lock = new object();

        /// <summary>
        /// 创建一个做题步骤
        /// </summary>
        /// <returns></returns>
        public static NormalStep Create()
        {
            return new NormalStep
            {
                Title = "答题中"
            };
        }

        protected override void OnStop()
        {
            StopWatch();
        }

        protected override void OnStart()
        {
            // Stops any watch left from an earlier run before replacing it, so a restart counts
            // again from zero.
            StopWatch();
            m_Watch = new Stopwatch();
            m_Watch.Start();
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

        /// <summary>
        /// 销毁
        /// </summary>
        public override void Dispose()
        {
            StopWatch();
            base.Dispose();
        }
    }
}

/*
 * Declares a runnable step. It has before and after events for start, stop and finish, display
 * texts, skip settings and a mode. Start takes a callback that runs when the step finishes, and
 * Stop is the other control call.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 可运行的步骤
    /// </summary>
    public interface IStep
    {
        event EventHandler<EventArgs> Starting;

        event EventHandler<EventArgs> Started;

        event EventHandler<EventArgs> Stoping;

        event EventHandler<EventArgs> Stoped;

        event EventHandler<EventArgs> Finishing;

        event EventHandler<EventArgs> Finished;

        Guid ID { get; set; }

        string Title { get; set; }

        string Descr { get; set; }

        ProgressSkipType SkipType { get; set; }

        /// <summary>
        /// 跳转提示文本
        /// </summary>
        string SkipText { get; set; }

        StepMode Mode { get; set; }

        /// <summary>
        /// The property has no setter here, so an implementation decides when the value changes.
        /// </summary>
        bool IsRuning { get; }

        /// <summary>
        /// 开始步骤，完成时调用 finishedAction
        /// </summary>
        void Start(Action finishedAction);

        void Stop();
    }
}

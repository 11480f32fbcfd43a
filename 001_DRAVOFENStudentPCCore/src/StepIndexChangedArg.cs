namespace DRAVOFEN.Student.PC.Core
{
    using System;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

    /// <summary>
    /// 步骤变更时产生的参数
    /// </summary>
    public class StepIndexChangedArg : EventArgs
    {
        /// <summary>
        /// 当前步骤号
        /// </summary>
        public int CurrentIndex { get; set; }

        /// <summary>
        /// 当前步骤
        /// </summary>
        public IStep CurrentStep { get; set; }
    }
}

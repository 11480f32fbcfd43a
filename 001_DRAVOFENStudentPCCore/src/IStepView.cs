using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 与步骤绑定的视图
    /// </summary>
    public interface IStepView
    {
        /// <summary>
        /// 显示视图内容
        /// </summary>
        void Reader();

        /// <summary>
        /// 显示正在运行的步骤
        /// </summary>
        void RenderStep(IStep step);
    }
}

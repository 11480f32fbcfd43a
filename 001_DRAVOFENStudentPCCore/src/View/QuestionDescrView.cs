/*
 * Step view for a question description: Reader passes Vo to the renderer's RenderQuestionDescr,
 * and RenderStep forwards a step to the same renderer. ViewRenderer must be set before either is
 * called, and Reader passes Vo on even when it is null.
 */
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 试题描述
    /// </summary>
    public class QuestionDescrView : IStepView
    {

        /// <summary>
        /// 视图数据
        /// </summary>
        public SimpleMessageVo Vo { get; set; }

        /// <summary>
        /// 视图渲染器
        /// </summary>
        public IViewRenderer ViewRenderer { get; set; }

        /// <summary>
        /// 读
        /// </summary>
        public void Reader()
        {
            ViewRenderer.RenderQuestionDescr(Vo);
        }

        public void RenderStep(IStep step)
        {
            ViewRenderer.RenderStep(step);
        }
    }
}

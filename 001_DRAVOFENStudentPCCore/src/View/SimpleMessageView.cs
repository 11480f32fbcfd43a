/*
 * Step view for a plain message: Reader renders Vo through ViewRenderer.RenderSimpleMessage, and
 * RenderStep hands a step to the same renderer.
 */
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 显示消息的视图
    /// </summary>
    public class SimpleMessageView : IStepView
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
            // With no message set, Reader renders nothing instead of passing null on.
            if(Vo != null)
            {
                ViewRenderer.RenderSimpleMessage(Vo);
            }
        }

        public void RenderStep(IStep step)
        {
            ViewRenderer.RenderStep(step);
        }

    }
}

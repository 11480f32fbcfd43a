/*
 * Declares the screen calls that show a plain message, a question description, a question and the
 * running step. Messages and descriptions share one view-object type.
 */
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 显示试卷内容的界面
    /// </summary>
    public interface IViewRenderer
    {
        void RenderSimpleMessage(SimpleMessageVo vo);

        void RenderQuestionDescr(SimpleMessageVo vo);

        void RenderQuestion(QuestionVo vo);

        void RenderStep(IStep step);
    }
}

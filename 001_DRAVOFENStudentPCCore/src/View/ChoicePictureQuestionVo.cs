/*
 * Picture-choice item that reuses every ChoiceQuestionVo field and only reports QuestionType.CPQ
 * as its type.
 */
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 选择图题
    /// </summary>
    public class ChoicePictureQuestionVo : ChoiceQuestionVo
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.CPQ;
            }
        }
    }
}

/*
 * Oral item whose only addition to OralQuestionVo is the fixed type QuestionType.EQ.
 */
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 短文朗读
    /// </summary>
    public class EssayQuestionVo : OralQuestionVo
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.EQ;
            }
        }
    }
}

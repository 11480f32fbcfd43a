/*
 * Oral item that differs from OralQuestionVo only by reporting QuestionType.RQ.
 */
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 朗读题
    /// </summary>
    public class ReadQuestionVo : OralQuestionVo
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.RQ;
            }
        }
    }
}

/*
 * View data for a written-answer item: the type is fixed to QuestionType.ARQ, and it adds the
 * student's text answer and the reference answers to the base item fields.
 */
using DRAVOFEN.Student.PC.Model;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 记录题数据信息
    /// </summary>
    public class AnswerQuestionVo : QuestionItemVoBase
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.ARQ;
            }
        }

        /// <summary>
        /// 用户答案
        /// </summary>
        public string UserAnswer { get; set; }

        /// <summary>
        /// 参考答案
        /// </summary>
        public IEnumerable<string> ReferenceAnswer { get; set; }
    }
}

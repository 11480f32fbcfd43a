/*
 * View data for a fill-in-the-blank item, fixed to QuestionType.BFQ; it holds the blank count, the
 * user's answers as a string array and the reference answers.
 */
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 填空题
    /// </summary>
    public class BlankFillingQuestionVo : QuestionItemVoBase
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.BFQ;
            }
        }

        /// <summary>
        /// 填空个数
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 用户的答案
        /// </summary>
        public string[] UserAnswer { get; set; }

        /// <summary>
        /// 参考答案
        /// </summary>
        public IEnumerable<string> ReferenceAnswer { get; set; }
    }
}

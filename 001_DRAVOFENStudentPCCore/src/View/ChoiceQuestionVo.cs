/*
 * Multiple-choice view data fixed to QuestionType.CQ; it holds the option texts, and both the
 * user's choice and the reference answer are stored as ints.
 */
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 选择题
    /// </summary>
    public class ChoiceQuestionVo : QuestionItemVoBase
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.CQ;
            }
        }

        /// <summary>
        /// 选项
        /// </summary>
        public IEnumerable<string> Options { get; set; }

        /// <summary>
        /// 用户选项
        /// </summary>
        public int SelectedIndex { get; set; }

        /// <summary>
        /// 参考答案
        /// </summary>
        public int ReferenceAnswer { get; set; }
    }
}

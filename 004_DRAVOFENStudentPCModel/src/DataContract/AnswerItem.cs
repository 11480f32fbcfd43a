using System;

namespace DRAVOFEN.Student.PC.Model.DataContract
{
    /// <summary>
    /// 答案（提供给服务器）
    /// </summary>
    public class AnswerItem
    {
        /// <summary>
        /// 题目ID
        /// </summary>
        public int QuestionId { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 用户得分
        /// </summary>
        public decimal UserScore { get; set; }

        /// <summary>
        /// 视图ID
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// 用户答案
        /// </summary>
        public string UserAnswer { get; set; }
    }
}

using System;
using System.IO;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 答案（提供给试卷）
    /// </summary>
    public class Answer
    {
        /// <summary>
        /// String key for this answer, separate from the Guid Id below.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        public Guid LogId { get; set; }

        /// <summary>
        /// 答案ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public QuestionType? QuestType { get; set; }

        /// <summary>
        /// 课文/短文
        /// </summary>
        public TopicContentType? TopicType { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件内容
        /// </summary>
        public Stream Content { get; set; }

        /// <summary>
        /// 用户得分(计分但还未展示)
        /// </summary>
        public decimal UserScore { get; set; }
    }
}

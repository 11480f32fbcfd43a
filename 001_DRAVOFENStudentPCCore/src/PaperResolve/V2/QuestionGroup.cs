using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.PaperResolve.V2
{
    /// <summary>
    /// Raw group data from a paper; TotalScore here is stored, not computed from ExamTopics.
    /// </summary>
    public class QuestionGroup
    {
        /// <summary>
        /// 任务标题
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// 题描述
        /// </summary>
        public string QuesTip { get; set; }

        /// <summary>
        /// 题描述音频
        /// </summary>
        public string QuesAudio { get; set; }

        /// <summary>
        /// 题描述语言
        /// </summary>
        public string QuesDesc { get; set; }

        /// <summary>
        /// 试题
        /// </summary>
        public List<Question> ExamTopics { get; set; }

        /// <summary>
        /// 总分数
        /// </summary>
        public decimal TotalScore { get; set; }
    }
}

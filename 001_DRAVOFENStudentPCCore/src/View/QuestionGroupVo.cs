using System.Collections.Generic;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// Display data for one task group; the total is recomputed on each read from its questions.
    /// </summary>
    public class QuestionGroupVo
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
        public List<QuestionVo> Questions { get; set; }

        /// <summary>
        /// 总分数
        /// </summary>
        public decimal TotalScore
        {
            get
            {
                // A null question list counts as zero; e.g. questions worth 4 and 6 give 10.
                return Questions == null ? 0 : Questions.Sum(p => p.TotalScore);
            }
        }
    }
}

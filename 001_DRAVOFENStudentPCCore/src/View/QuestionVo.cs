using System.Collections.Generic;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 试题数据
    /// </summary>
    public class QuestionVo
    {
        /// <summary>
        /// 试题ID（作答的 ParentId）
        /// </summary>
        public System.Guid ID { get; set; }

        /// <summary>
        /// 是否已作答
        /// </summary>
        public bool IsAnswered { get; set; }

        /// <summary>
        /// 试题在试卷步骤中的序号
        /// </summary>
        public int StepIndex { get; set; }

        /// <summary>
        /// 试题标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 试题指导语
        /// </summary>
        public string Descr { get; set; }

        /// <summary>
        /// 条目列表
        /// </summary>
        public IEnumerable<QuestionItemVoBase> Items { get; set; }

        /// <summary>
        /// 图片地址的集合
        /// </summary>
        public List<string> ImgList { get; internal set; }

        /// <summary>
        /// 语音地址
        /// </summary>
        public string AudioPath { get; internal set; }

        /// <summary>
        /// 语音文本
        /// </summary>
        public string AudioText { get; internal set; }

        /// <summary>
        /// 试题分数
        /// </summary>
        public decimal TotalScore
        {
            // Recomputed on every read, not cached, so later changes to item scores show up.
            get
            {
                // Null items count as zero rather than throwing.
                if (Items == null) return 0;

                // Sums item scores; e.g. items worth 2, 2 and 1 give 5.
                return Items.Sum(p => p.Score);
            }
        }
    }
}

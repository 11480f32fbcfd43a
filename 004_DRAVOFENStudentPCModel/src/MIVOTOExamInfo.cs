using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 试卷
    /// </summary>
    public class MIVOTOExamInfo
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 一级标题
        /// </summary>
        public string PriTitle { get; set; }

        /// <summary>
        /// 二级标题
        /// </summary>
        public string SecTitle { get; set; }
        
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public string Image { get; set; }

        /// <summary>
        /// 音频
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 开始答题时间
        /// </summary>
        public DateTime StartTime { get; set; }
        
        /// <summary>
        /// 结束答题时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 题组
        /// </summary>
        public List<MIVOTOExamQuestionGroup> Groups { get; set; }
        
        /// <summary>
        /// 试卷包含题目
        /// </summary>
        public List<MIVOTOExamTopic> ExamTopics
        {
            // Collects the topics of every group into one list, sorted by topic ID rather than by
            // group order. For example, group A holding IDs 3 and 1 and group B holding ID 2 give
            // 1, 2, 3. Each read builds a new list, so changes to the result never reach the
            // groups. Groups must be non-null and each group's ExamTopics must be non-null, or the
            // loop throws.
            get
            {
                List<MIVOTOExamTopic> q = new List<MIVOTOExamTopic>();
                foreach (MIVOTOExamQuestionGroup grp in Groups)
                {
                    q.AddRange(grp.ExamTopics);
                }
                // OrderBy is a stable sort, so topics with equal IDs keep the group order they
                // were collected in.
                return q.OrderBy((p) => { return p.ID; }).ToList();
            }
        }

    }
}

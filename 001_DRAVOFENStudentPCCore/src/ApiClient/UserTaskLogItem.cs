using System;
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 用户任务日志
    /// </summary>
    public class UserTaskLogItem
    {
        /// <summary>
        /// 获取或设置 记录ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 专项ID
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// 州域ID... 
        /// </summary>
        public Guid AreaID { get; set; }

        /// <summary>
        /// 获取或设置 试卷类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 获取或设置客户端显示的状态文本。
        /// </summary>
        public string Status { get; set; } = "未完成";

        /// <summary>
        /// 获取或设置 任务日志ID
        /// </summary>
        public Guid TaskLogID { get; set; }

        /// <summary>
        /// 分配时间。 
        /// </summary>
        public long AssignTime { get; set; }

        /// <summary>
        /// 获取或设置 失效时间。
        /// </summary>
        public long InvalidTime { get; set; }

        /// <summary>
        /// 获取或设置 试卷Id
        /// </summary>
        public Guid PaperID { get; set; }

        public string PaperName { get; set; }

        /// <summary>
        /// 该试卷是否购买
        /// </summary>
        public bool IsChargePaper { get; set; }

        /// <summary>
        /// 收费类型
        /// </summary>
        public ContentFreeType ChargeType { get; set; }

        /// <summary>
        /// 获取或设置展现的标题。
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 获取或设置 结束时间。
        /// </summary>
        public long EndTime { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public decimal UserScore { get; set; }

        public string UserScoreLevel { get; set; }

        /// <summary>
        /// 批阅状态
        /// </summary>
        public bool ReviewStatus { get; set; }

        /// <summary>
        /// 重做状态
        /// </summary>
        public bool IsReHand { get; set; }

        /// <summary>
        /// 获取任务动作。
        /// </summary>
        public TaskViewAction Action { get; set; }

        public TaskType TaskType
        {
            get
            {
                // Any non-empty record id counts as a task. The all-zero Guid, which is also the
                // value when the field is missing from the JSON, gives UnknownTask.
                if (ID != Guid.Empty)
                    return TaskType.Task;

                return TaskType.UnknownTask;

            }
        }

        /// <summary>
        /// 试卷所属状态 
        /// </summary>
        public TaskLogModelItem Log { get; set; }

        /// <summary>
        /// 关联的微课
        /// </summary>
        public Protocal.Task.MicrolectureItem Micro { get; set; }

        /// <summary>
        /// 是否为微课练习
        /// </summary>
        public bool IsMicrolecture { get; set; }

        /// <summary>
        /// 历史作答的任务日志ID
        /// </summary>
        public Guid HistoryTaskLogID { get; set; }

        /// <summary>
        /// 单词练习的单元ID
        /// </summary>
        public Guid UnitId { get; set; }

        /// <summary>
        /// 单词练习的段落ID
        /// </summary>
        public Guid PartId { get; set; }
    }
}

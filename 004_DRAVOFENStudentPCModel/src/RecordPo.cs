using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 任务记录
    /// </summary>
    [Table(Name = "task_record")]
    public class RecordPo
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        [Id(GenerationStrategy = DRAVOFEN.Student.PC.ORM.Attributes.IdGenerationStrategy.Identity)]
        [Column]
        public int Id { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        [Column]
        public Guid LogId { get; set; }

        /// <summary>
        /// 服务器返回作业记录ID
        /// </summary>
        [Column]
        public string HwId { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        [Column]
        public PaperType Type { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [Column]
        public string Title { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Column]
        public string Name { get; set; }

        /// <summary>
        /// 答题开始时间
        /// </summary>
        [Column]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 答题结束时间
        /// </summary>
        [Column]
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 服务器开始时间
        /// </summary>
        [Column]
        public DateTime ServerStartTime { get; set; }

        /// <summary>
        /// 服务器结束时间
        /// </summary>
        [Column]
        public DateTime ServerEndTime { get; set; }

        /// <summary>
        /// 最近编辑时间
        /// </summary>
        [Column]
        public DateTime EditTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Column]
        public LogStatus Status { get; set; }

        /// <summary>
        /// 做题时长（单位：分钟）
        /// </summary>
        [Column(DefaultValue = 0)]
        public int Duration { get; set; }

        /// <summary>
        /// 做题进度（当前做到第几题）
        /// </summary>
        [Column(DefaultValue = 0)]
        public int Progress { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [Column(DefaultValue = 0)]
        public int IsDelete { get; set; }
    }
}

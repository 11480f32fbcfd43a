using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 任务记录明细
    /// </summary>
    [Table(Name = "task_record_detail")]
    public class RecordDetailPo
    {
        /// <summary>
        /// 任务记录明细ID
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
        /// 任务记录ID
        /// </summary>
        [Column]
        public int RecordId { get; set; }

        /// <summary>
        /// 内容ID(课文或者作文)
        /// </summary>
        [Column]
        public Guid ContentId { get; set; }

        /// <summary>
        /// 父ID(题组或知识点)
        /// </summary>
        [Column]
        public Guid ParentId { get; set; }

        /// <summary>
        /// 题目ID(答题才有，对应答案内部ID)
        /// </summary>
        [Column]
        public Guid AnswerId { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        [Column]
        public PaperType PaperType { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 题目序号
        /// </summary>
        [Column]
        public int No { get; set; }

        /// <summary>
        /// 题目总分
        /// </summary>
        [Column]
        public decimal TotalScore { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [Column]
        public LogStatus Status { get; set; }

        /// <summary>
        /// 是否已提交（一题一提交或者滑动提交（下一题自动提交））
        /// </summary>
        [Column]
        public bool IsSubmit { get; set; }

        /// <summary>
        /// 题目答案类型
        /// </summary>
        [Column]
        public AnswerType AnswerType { get; set; }

        /// <summary>
        /// 用户选项或输入
        /// </summary>
        [Column]
        public string UserAnswer { get; set; }

        /// <summary>
        /// 批改结果
        /// </summary>
        [Column]
        public string Result { get; set; }

        /// <summary>
        /// 解析没有可不填
        /// </summary>
        [Column]
        public string Analysis { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [Column]
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 最近编辑时间
        /// </summary>
        [Column]
        public DateTime EditTime { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        [Column(DefaultValue = 0)]
        public bool IsDelete { get; set; }
    }
}

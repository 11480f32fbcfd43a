using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 任务日志答案(试卷、课文、听说、作文、跟读)
    /// </summary>
    public class TaskLogAnswer
    {
        /// <summary>
        /// 任务ID（服务器返回内容ID）
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        public Guid LogId { get; set; }
        /// <summary>
        /// 考试开始时间
        /// </summary>
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 考试结束时间
        /// </summary>
        public DateTime EndTime { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 作业状态
        /// </summary>
        public LogStatus Status { get; set; }

        /// <summary>
        /// 作业进度
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        /// 作业数据
        /// </summary>
        public List<QueueAnswer> Data { get; set; }
    }
}

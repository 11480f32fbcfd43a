using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务日志状态
    /// </summary>
    public class TaskLogModelItem
    {
        /// <summary>
        /// 任务日志ID
        /// </summary>
        public Guid LogID { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public long EndTime { get; set; }
    }
}

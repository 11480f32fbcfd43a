namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务列表响应。
    /// </summary>
    public class TaskListResponse
    {
        /// <summary>
        /// 获取或设置 记录总数。
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 获取或设置 任务列表。
        /// </summary>
        public UserTaskLogItem[] Items { get; set; }
    }
}

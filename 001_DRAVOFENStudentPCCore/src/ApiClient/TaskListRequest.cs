/*
 * Posts PageIndex and PageSize as JSON to the task-log list endpoint; the reply's TotalCount and
 * Items come back as TaskListResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务列表请求
    /// </summary>
    public class TaskListRequest : AbstractRequest<TaskListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/TaskLogList";
        }

        /// <summary>
        /// 获取或设置当前页数
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 获取或设置分页大小
        /// </summary>
        public int PageSize { get; set; }
    }
}

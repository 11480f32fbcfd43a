/*
 * Asks for the submission history of one homework task. Here the task ID is sent as a string, not
 * as a Guid.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 作业的提交记录请求
    /// </summary>
    public class TaskViewRequest : AbstractRequest<TaskViewResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/TaskView";
        }

        /// <summary>
        /// 作业ID
        /// </summary>
        public string TaskId { get; set; }
    }
}

/*
 * Starts a task in a given mode and gets back the ID of the new task log. The submission, scoring
 * and analysis requests in this code take a log ID as their key.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 开始任务请求
    /// </summary>
    public class StartTaskRequest : AbstractRequest<StartTaskResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/StartTask";
        }

        public Guid TaskId { get; set; }

        public TaskModelType ModelType { get; set; }
    }

    /// <summary>
    /// 开始任务响应
    /// </summary>
    public class StartTaskResponse
    {
        /// <summary>
        /// 新的任务日志ID
        /// </summary>
        public Guid TaskLogID { get; set; }
    }
}

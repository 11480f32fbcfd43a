/*
 * Posts one TaskLogID as JSON to the task-log info endpoint and parses the reply as
 * TaskLogInfoListResponse, an array of TaskLogInfoItem.
 */
using System;
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 获取任务日志发布列表请求。
    /// </summary>
    public class TaskLogInfoListRequest : AbstractRequest<TaskLogInfoListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/TaskLogInfoList";
        }

        /// <summary>
        /// 获取或设置 任务日志ID
        /// </summary>
        public Guid TaskLogID { get; set; } 
    }
}

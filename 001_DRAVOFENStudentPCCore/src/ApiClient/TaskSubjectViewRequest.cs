/*
 * Posts TaskId as a JSON body to the TaskSubjectView endpoint and parses the reply as
 * TaskViewResponse; being POST, it sends no query string.
 */
using System;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 专项……请求
    /// </summary>
    public class TaskSubjectViewRequest : AbstractRequest<TaskViewResponse>
    {
        /// <summary>
        /// 获取接口相对路径
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Task_2/TaskSubjectView";
        }

        /// <summary>
        /// 专项试卷ID
        /// </summary>
        public Guid TaskId
        {
            get; set;
        }



    }
}

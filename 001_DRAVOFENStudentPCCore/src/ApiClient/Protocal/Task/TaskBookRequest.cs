/*
 * For a given task id string, asks which book backs the paper analysis and whether it is
 * activated. The response returns the book Guid and an activation flag.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 试卷分析书籍激活状态
    /// </summary>
    public class TaskBookRequest : AbstractRequest<TaskBookResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Entry/TaskBook";
        }

        public string TaskId { get; set; }
    }

    /// <summary>
    /// 试卷分析书籍激活响应
    /// </summary>
    public class TaskBookResponse
    {
        /// <summary>
        /// 书籍Id
        /// </summary>
        public Guid BookId { get; set; }

        /// <summary>
        /// 书籍是否激活
        /// </summary>
        public bool IsActivation { get; set; }
    }
}

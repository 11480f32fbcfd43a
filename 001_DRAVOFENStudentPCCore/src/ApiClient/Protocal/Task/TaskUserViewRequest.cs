/*
 * Fetches, for one task log, how the user answered each question. The response has a flat Topics
 * array and a Groups array, in which each group has its own topic array, so a caller can read
 * either the flat list or the grouped one. Each topic gives its ID, the full mark in Total, the
 * earned mark in Score and the user's answer as text.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 用户任务答题详情请求
    /// </summary>
    public class TaskUserViewRequest : AbstractRequest<TaskUserViewResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/TaskUserView";
        }

        public Guid TaskLogID { get; set; }
    }

    /// <summary>
    /// 用户任务答题详情响应
    /// </summary>
    public class TaskUserViewResponse
    {
        public TaskUserViewGroup[] Groups { get; set; }

        /// <summary>
        /// 所有题目
        /// </summary>
        public TaskUserViewTopic[] Topics { get; set; }
    }

    /// <summary>
    /// 题组
    /// </summary>
    public class TaskUserViewGroup
    {
        public TaskUserViewTopic[] Topics { get; set; }
    }

    /// <summary>
    /// 题目的答题情况
    /// </summary>
    public class TaskUserViewTopic
    {
        public Guid TopicID { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal Total { get; set; }

        public string UserAnswer { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public decimal Score { get; set; }
    }
}

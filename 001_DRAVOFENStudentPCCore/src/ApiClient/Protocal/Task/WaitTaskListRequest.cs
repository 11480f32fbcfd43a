/*
 * Fetches the student's list of pending tasks. The request has no properties besides its fixed API
 * path. Each item names the task and its paper, region, paper type and charge settings, an invalid
 * time as a long, the next action and a task log entry.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 待完成任务列表请求
    /// </summary>
    public class WaitTaskListRequest : AbstractRequest<WaitTaskListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/WaitTaskList";
        }
    }

    /// <summary>
    /// 待完成任务列表响应
    /// </summary>
    public class WaitTaskListResponse
    {
        public WaitTaskItem[] taskListResponse { get; set; }
    }

    /// <summary>
    /// 待完成任务
    /// </summary>
    public class WaitTaskItem
    {
        public Guid ID { get; set; }

        public Guid AreaID { get; set; }

        public ContentFreeType ChargeType { get; set; }

        public long InvalidTime { get; set; }

        public bool IsChargePaper { get; set; }

        public Guid PaperID { get; set; }

        public string Title { get; set; }

        public PaperType Type { get; set; }

        public string Name { get; set; }

        public TaskViewAction Action { get; set; }

        public TaskLogModelItem Log { get; set; }
    }
}

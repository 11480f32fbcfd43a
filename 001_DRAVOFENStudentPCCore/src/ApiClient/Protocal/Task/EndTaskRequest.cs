using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 结束任务请求
    /// </summary>
    public class EndTaskRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/EndTask";
        }

        public Guid TaskLogID { get; set; }

        /// <summary>
        /// 结束时间（Unix 秒）
        /// </summary>
        public long EndTime { get; set; }

        /// <summary>
        /// 用时（秒），-1 表示没有本地计时
        /// </summary>
        public long Duration { get; set; }
    }
}

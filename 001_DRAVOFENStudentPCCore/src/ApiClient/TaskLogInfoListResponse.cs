using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务日志信息列表响应。
    /// </summary>
    public class TaskLogInfoListResponse
    {
        /// <summary>
        /// 获取或设置 数据集。
        /// </summary>
        public TaskLogInfoItem[] Data { get; set; }
    }
}

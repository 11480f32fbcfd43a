/*
 * Sends a client log entry at a fixed API path, tagged with an app name and a log type; the reply
 * has no content.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.System
{
    /// <summary>
    /// 上报客户端日志请求
    /// </summary>
    public class SystemLogRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/System/Log";
        }

        public string AppName { get; set; }

        public string Content { get; set; }

        public EnumLogType Type { get; set; }
    }

    /// <summary>
    /// 日志类型
    /// </summary>
    public enum EnumLogType
    {
        /// <summary>
        /// The values are explicit, so reordering the members does not change them.
        /// </summary>
        Error = 0,
        Crash = 1
    }
}

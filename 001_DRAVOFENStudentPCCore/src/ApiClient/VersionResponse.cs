/*
 * Version reply shared by CheckVersionRequest and PushVersionRequest; LastVersion and
 * AllowMinVersion arrive as strings, while LastClientVersion is a number.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 版本号响应
    /// </summary>
    public class VersionResponse
    {
        public string LastVersion { get; set; }
        public string LastClientText { get; set; }

        public string DownloadUrl { get; set; }

        public string AllowMinVersion { get; set; }

        public string Md5 { get; set; }

        public string LastClientTitle { get; set; }
        public long LastClientVersion { get; set; }
    }
}

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 创建 会话的响应。
    /// </summary>
    public class CreateSessionResponse
    {
        /// <summary>
        /// 创建成功的SessionID
        /// </summary>
        public string SessionID { get; set; }

        /// <summary>
        /// 获取或设置客户端升级文本...
        /// </summary>
        public string LastClientText { get; set; }
        /// <summary>
        /// 获取或设置客户端最新版本号。
        /// </summary>
        public int LastClientVersion { get; set; }

        /// <summary>
        /// Client turns push mode on when this is greater than the app's version index.
        /// </summary>
        public int PushVersionIndex { get; set; }
    }
}

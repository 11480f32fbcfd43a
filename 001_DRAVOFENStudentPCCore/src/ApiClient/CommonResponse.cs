namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 通用响应
    /// </summary>
    public class CommonResponse
    {
        /// <summary>
        /// 响应码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 响应消息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 响应数据
        /// </summary>
        public object Data { get; set; }
    }
}

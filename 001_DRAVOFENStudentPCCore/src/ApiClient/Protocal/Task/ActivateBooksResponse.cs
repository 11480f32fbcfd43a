namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 激活书籍响应
    /// </summary>
    public class ActivateBooksResponse
    {
        /// <summary>
        /// 书籍Id
        /// </summary>
        public string bookId { get; set; }

        /// <summary>
        /// 激活码
        /// </summary>
        public string ActivationCode { get; set; }

        /// <summary>
        /// 是否激活成功
        /// </summary>
        public bool IsActivateSuccess { get; set; }
    }
}

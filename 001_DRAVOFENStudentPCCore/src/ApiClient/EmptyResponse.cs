namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 无内容的响应
    /// </summary>
    public class EmptyResponse
    {
    }
}

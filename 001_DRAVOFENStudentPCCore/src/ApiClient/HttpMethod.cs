/*
 * Names the two HTTP verbs a request can use, GET and POST.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 请求的HTTP方法，名称即为发送的方法名
    /// </summary>
    public enum HttpMethod
    {
        GET,
        POST
    }
}

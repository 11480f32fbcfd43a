/*
 * Request to check a letter-pronunciation result by its string Id, answered by
 * CheckAlphaResultResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 检测字母发音请求
    /// </summary>
    public class CheckAlphaResultRequest : AbstractRequest<CheckAlphaResultResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/CheckAlphaResult";
        }

        public string Id { get; set; }
    }
}

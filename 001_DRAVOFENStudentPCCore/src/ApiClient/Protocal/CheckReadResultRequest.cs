/*
 * Request model for the follow-reading result check: it names a fixed relative API path and
 * declares CheckWordResultResponse as its response type.
 */
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 发送跟读结果
    /// </summary>
    public class CheckReadResultRequest : AbstractRequest<CheckWordResultResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/CheckReadResult";
        }

        public string Id { get; set; }

        /// <summary>
        /// 跟读类型
        /// </summary>
        public ShowResultType PronType { get; set; }
    }
}

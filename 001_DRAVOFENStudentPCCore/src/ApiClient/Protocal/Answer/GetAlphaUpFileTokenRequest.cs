/*
 * Asks for an upload token for one file, given by name and size, under a numeric configuration Id;
 * the reply shares GetUpFileTokenResponse with the per-topic token request, and SubmitAlphaRequest
 * likewise pairs a long Id with a FileToken.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{

    public class GetAlphaUpFileTokenRequest : AbstractRequest<GetUpFileTokenResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/GetAlphaUpFileToken";
        }

        /// <summary>
        /// 配置ID
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public Int64 FileSize { get; set; }
    }
}

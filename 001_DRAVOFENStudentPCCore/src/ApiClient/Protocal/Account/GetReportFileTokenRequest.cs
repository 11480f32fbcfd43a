/*
 * Asks the feedback upload-token endpoint for a token for one file by name and size, reusing the
 * Answer namespace's upload-token response shape.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class GetReportFileTokenRequest : AbstractRequest<Answer.GetUpFileTokenResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Feedback/GetUpFileToken";
        }

        public string FileName { get; set; }

        public Int64 FileSize { get; set; }
    }
}

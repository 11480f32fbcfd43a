/*
 * Submits one reading answer by file token for a log and a read item; the reply's Id is a string
 * rather than a Guid.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class SubmitReadRequest : AbstractRequest<SubmitReadResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/SubmitRead";
        }

        public Guid LogId { get; set; }

        /// <summary>
        /// ReadID picks the read item within the log named by LogId.
        /// </summary>
        public Guid ReadID { get; set; }
        /// <summary>
        /// GetUpFileTokenResponse
        /// </summary>
        public string FileToken { get; set; }
    }

    public class SubmitReadResponse
    {
        /// <summary>
        /// Respond ID
        /// </summary>
        public string Id { get; set; }
    }
}

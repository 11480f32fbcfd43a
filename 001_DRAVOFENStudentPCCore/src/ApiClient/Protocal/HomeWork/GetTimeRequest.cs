/*
 * Requests the server time; the reply maps the JSON name timestamp onto TimeStamp as a 64-bit
 * integer.
 */
using System;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetTimeRequest : AbstractRequest<GetTimeResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetTime";
        }
    }
    public class GetTimeResponse
    {
        [JsonProperty("timestamp")]
        public Int64 TimeStamp { get; set; }
    }
}

/*
 * Resumes a homework attempt by log id and homework id, returning the same HwLogResponse shape
 * that StartRequest returns.
 */
using DRAVOFEN.Student.PC.Model.Entities.Task;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class ContinueRequest : AbstractRequest<HwLogResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/Continue";
        }

        public string id { get; set; }

        public string hwId { get; set; }
    }
}

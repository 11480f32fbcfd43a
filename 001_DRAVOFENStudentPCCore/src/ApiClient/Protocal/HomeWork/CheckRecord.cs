/*
 * Asks whether a pending homework item was already done: it sends a record id and a homework id
 * and gets back an id with an integer state.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    /// <summary>
    /// 检查待做作业是否已经做过
    /// </summary>
    public class CheckRecordRequest : AbstractRequest<CheckRecordResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/CheckRecord";
        }
        public string id { get; set; }
        public string hwId { get; set; }
    }

    public class CheckRecordResponse
    {
        public string id { get; set; }
        public Int32 state { get; set; }
    }
}

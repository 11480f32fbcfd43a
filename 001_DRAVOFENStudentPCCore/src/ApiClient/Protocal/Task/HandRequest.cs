/*
 * Hands in a whole task by its ID at a fixed API path. Success is read from the numeric code in
 * the reply, since the response is not an empty one.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 上交任务请求
    /// </summary>
    public class HandRequest : AbstractRequest<HandResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/Hand";
        }

        public Guid TaskId { get; set; }
    }

    /// <summary>
    /// 上交任务响应，Code 为 200 表示成功
    /// </summary>
    public class HandResponse
    {
        public int Code { get; set; }
    }
}

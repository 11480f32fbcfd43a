/*
 * Asks whether the student may view the answer explanations for a task log. The reply has the same
 * shape as the redo-permission check: an allow flag, a message and a rejection code.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 查看解析权限请求
    /// </summary>
    public class ParsingAuthRequest : AbstractRequest<ResponseParAuth>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/ParsingAuth";
        }

        public Guid TaskLogId { get; set; }
    }

    /// <summary>
    /// 权限校验响应
    /// </summary>
    public class ResponseParAuth
    {
        public bool isAllow { get; set; }

        public string Message { get; set; }

        public RejectCode RejectCode { get; set; }
    }
}

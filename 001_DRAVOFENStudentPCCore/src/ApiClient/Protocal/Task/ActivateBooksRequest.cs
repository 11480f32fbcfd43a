/*
 * Request to activate a book, sending the book Guid with an activation code string and answered by
 * ActivateBooksResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 激活书籍请求
    /// </summary>
    public class ActivateBooksRequest : AbstractRequest<ActivateBooksResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Entry/ActivateBooks";
        }

        public Guid BookId { get; set; }

        public string ActivationCode { get; set; }
    }
}

/*
 * Request that joins a user to a class by their two Guids; the reply reports the resulting
 * ReviewStatus.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{

    public class JoinClassRequest : AbstractRequest<JoinClassResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/JoinClass";
        }

        public Guid ClassID { get; set; }

        public Guid UserID { get; set; }
    }
}

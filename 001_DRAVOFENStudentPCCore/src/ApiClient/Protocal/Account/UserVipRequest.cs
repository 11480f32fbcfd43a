/*
 * Requests the student's VIP information, sent with no fields and read straight into the session
 * VipItem model.
 */
using DRAVOFEN.Student.PC.Model.Session;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class UserVipRequest : AbstractRequest<VipItem>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/UserVip";
        }
    }
}

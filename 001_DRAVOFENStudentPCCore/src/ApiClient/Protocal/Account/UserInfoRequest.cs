/*
 * Requests the current student's profile with no request fields, read into UserInfoResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class UserInfoRequest : AbstractRequest<UserInfoResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/UserInfo";
        }
    }
}

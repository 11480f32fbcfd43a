/*
 * Posts an empty request to the UserInfo endpoint; the reply is parsed into LoginResponse, the
 * login reply type.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class UserInfoRequest : AbstractRequest<LoginResponse>
    {
        public override string GetApiPath()
        {
            return "api/v2/student/account/UserInfo";
        }
    }
}

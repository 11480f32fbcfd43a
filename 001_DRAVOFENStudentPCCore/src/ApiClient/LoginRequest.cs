/*
 * Posts LoginName and LoginPwd as a JSON body to the login endpoint, and the reply is parsed into
 * LoginResponse, the same type UserInfoRequest uses.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 用户登入请求。
    /// </summary>
    public class LoginRequest : AbstractRequest<LoginResponse>
    {

        public override string GetApiPath()
        {
            return "api/V2/Student/Login/Login";
        }

        /// <summary>
        /// 获取或设置用户名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 获取或设置登录密码
        /// </summary>
        public string LoginPwd { get; set; }
    }
}

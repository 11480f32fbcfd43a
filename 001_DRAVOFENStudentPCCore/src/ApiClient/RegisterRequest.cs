namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 注册账号请求
    /// </summary>
    public class RegisterRequest : AbstractRequest<UserInfoResponse>
    {
        public override string GetApiPath()
        {
            // The reply is read as UserInfoResponse, so a successful register yields the user's
            // profile.
            return "api/V2/Student/Login/Register";
        }
        /// <summary>
        /// 登陆名(AitNumber 或 Phone)
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Pwd { get; set; }

        /// <summary>
        /// 验证码
        /// </summary>
        public string Code { get; set; }
    }
}

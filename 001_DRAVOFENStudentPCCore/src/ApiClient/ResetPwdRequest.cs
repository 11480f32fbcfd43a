using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 用户重置密码
    /// </summary>
    public class ResetPwdRequest : AbstractRequest<EmptyResponse>
    {
        /// <summary>
        /// Identifies the user by login name plus a code, not by the current password.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/ResetPwd";
        }

        /// <summary>
        /// 获取或设置用户名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 获取或设置验证码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 新的登录密码
        /// </summary>
        public string NewPwd { get; set; }
    }
}

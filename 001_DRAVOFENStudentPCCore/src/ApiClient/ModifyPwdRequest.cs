/*
 * Posts the current Password and the NewPassword as JSON to the password-change endpoint; no reply
 * body is parsed, so success shows only as the absence of an error.
 */
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 修改密码请求
    /// </summary>
    public class ModifyPwdRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/UpdatePwd";
        }

        /// <summary>
        /// 获取或设置当前登录密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 获取或设置新登录密码
        /// </summary>
        public string NewPassword { get; set; }

    }
}

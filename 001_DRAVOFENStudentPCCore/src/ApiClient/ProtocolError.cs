namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 服务端错误码（HTTP 440 响应的 ErrorCode）
    /// </summary>
    public enum ProtocolError
    {
        [Description("登录已失效，请重新登录")]
        TokenInvalid = 1001,

        [Description("登录已过期，请重新登录")]
        TokenExpired = 1002,

        [Description("账号已在其他地方登录")]
        AccountLoggedElsewhere = 1003,

        // No text of its own: the server's ErrorMessage is what the user sees.
        SilentFailure = 1004,

        [Description("账户不存在")]
        账户不存在 = 2001,

        [Description("认证不成功，请重新登录")]
        认证不成功 = 2002,

        [Description("目录标识无效，请重新登录")]
        目录标识无效 = 2003,

        [Description("目录无法操作，请重新登录")]
        目录无法操作 = 2004,

        // No text of its own: the server's ErrorMessage is what the user sees.
        VIP失效 = 3001
    }
}

/*
 * Posts to the logout endpoint with no fields of its own; the EmptyResponse type means no reply
 * body is parsed.
 */
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 用户退出登入。
    /// </summary>
    public class LogoutRequest : AbstractRequest<EmptyResponse>
    {

        public override string GetApiPath()
        {
            return "api/V2/Student/Login/LoginOut";
        }
    }
}

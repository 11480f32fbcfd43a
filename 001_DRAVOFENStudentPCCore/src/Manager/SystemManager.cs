/*
 * Handles account actions: login, logout, profile refresh, password change and reset, verification
 * codes, registration and log upload, each through one request sent by Expansion. CurrentLogin is
 * the shared state: Login and GetUserInfo set it from response data, and Logout clears it. Methods
 * report failure in different ways: a bool result, a message in an out parameter, or a thrown
 * CustomException.
 */
using System;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class SystemManager : SingletonClass<SystemManager>
    {
        public LoginResponse CurrentLogin { get; set; }

        /// <summary>
        /// The finally block clears CurrentLogin whether the request succeeds, returns an error or
        /// throws. A thrown exception is swallowed and gives false, so the local session still
        /// ends.
        /// </summary>
        public bool Logout()
        {
            try
            {
                return !Expansion.Do(new LogoutRequest()).HasError;
            }
            catch
            {
            }
            finally
            {
                CurrentLogin = null;
            }
            return false;
        }

        public bool Login(string username, string pwd,out string msg)
        {
            LoginRequest req = new LoginRequest();
            req.LoginName = username;
            req.LoginPwd = pwd;
            msg = "";
            // The server's Error message is used first. Among exceptions, only a DNS
            // name-resolution failure gets a message, so other failures return false with msg left
            // empty.
            var resp = Expansion.SilentDo(req);
            if (resp.HasError)
            {
                if (resp.Error != null)
                {
                    msg = resp.Error.ErrorMessage;
                }
                else if (resp.Exception != null)
                {
                    // The as cast makes any other exception type give a null Status, which never
                    // equals NameResolutionFailure.
                    if ((resp.Exception as System.Net.WebException)?.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                        msg = "连接失败，请检查网络设置或更换网络后再重试";
                }
                return false;
            }
            
            CurrentLogin = resp.Data;
            return true;
        }

        public void GetUserInfo()
        {
            var resp = Expansion.Do(new UserInfoRequest());
            // On an error or missing data, the previous CurrentLogin is kept.
            if (resp.HasError == true || resp.Data == null)
                return;
            CurrentLogin = resp.Data;
        }

        public bool ModifyPwd(string pwd,string newPwd)
        {
            var resp =Expansion.Do(new ModifyPwdRequest
            {
                Password= pwd,  
                NewPassword=newPwd
            });
            return !resp.HasError;
        }

        public void SendCodeUpdatePwd(string key)
        {
            // The bool result of SendCode is discarded here.
            SendCode(key, Model.VerifyForEnum.FindPwd);
        }

        /// <summary>
        /// 发送验证码，返回是否发送成功
        /// </summary>
        public bool SendCode(string key, Model.VerifyForEnum verifyFor)
        {
            // The key is trimmed before validation, so input that is only spaces gets the
            // empty-number message. Both checks throw before any request is sent.
            key = key.Trim();
            if (string.IsNullOrEmpty(key))
                throw new CustomException("请输入手机号");
            if (!MIVOTOUtils.IsValidTel2(key))
                throw new CustomException("请输入正确的手机号");
            var resp = Expansion.Do(new GetCodeRequest()
            {
                Key = key,
                VerifyFor = verifyFor
            });  
            return !resp.HasError;
        }

        /// <summary>
        /// 注册账号，失败时抛出 <see cref="CustomException"/>
        /// </summary>
        public void Register(string phone, string pwd, string code)
        {
            var resp = Expansion.Do(new RegisterRequest()
            {
                LoginName = phone,
                Pwd = pwd,
                Code = code
            });
            if (resp.HasError)
                throw new CustomException(resp.Error);
        }

        public void ResetPwd(string phone,string code,string newPwd)
        {
            var resp = Expansion.Do(new ResetPwdRequest()
            {
                LoginName=phone,
                Code=code,
                NewPwd=newPwd
            });  
            // A null response returns quietly and looks the same to the caller as success.
            if (resp == null)
                return;
            if (resp.HasError)
                throw new CustomException(resp.Error);
        }


        public void SendLog(string content, EnumLogType type = EnumLogType.Error)
        {
            // The result is ignored, and every entry carries the same fixed application name.
            Expansion.Do(new SystemLogRequest()
            {                
                AppName="爱老师学生电脑版",                
                Content=content,
                Type=type
            });
        }
    }
}

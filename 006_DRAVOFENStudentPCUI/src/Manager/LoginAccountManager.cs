/*
 * Reads and updates the login record that StudentLoginDao.GetLastStudent returns: each method
 * loads that record, changes its name, password or session fields and saves it back. LoginInfo
 * carries those three values to callers.
 */
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.UI.Manager {
    public class LoginAccountManager : Utils.SingletonClass<LoginAccountManager> {
        /// <summary>
        /// A null login is ignored and nothing is saved.
        /// </summary>
        public void Remember(LoginInfo login) {
            if (login == null) {
                return;
            }

            var logState = StudentLoginDao.Instance.GetLastStudent();
            logState.LoginName = login.Name;
            logState.LoginPwd = login.Pwd;
            StudentLoginDao.Instance.Save(logState);
        }

        /// <summary>
        /// Only the password is blanked, so the remembered name and session survive; with no stored
        /// record it returns without saving.
        /// </summary>
        public void ClearPwd() {
            var logState = StudentLoginDao.Instance.GetLastStudent();
            if (logState == null) {
                return;
            }
            logState.LoginPwd = string.Empty;
            StudentLoginDao.Instance.Save(logState);
        }

        public LoginInfo GetLogin() {
            var logState = StudentLoginDao.Instance.GetLastStudent();
            // The returned object is a fresh copy, so changing it does not alter the stored
            // record.
            return new LoginInfo {
                Name = logState.LoginName,
                Pwd = logState.LoginPwd,
                SessionId = logState.SessionId,
            };
        }

        public void UpdateSession(string sessId) {
            var logState = StudentLoginDao.Instance.GetLastStudent();
            logState.SessionId = sessId;
            StudentLoginDao.Instance.Save(logState);
        }
    }

    public class LoginInfo {
        public string Name { get; set; }
        public string Pwd { get; set; }
        public string SessionId { get; set; }
    }
}

/*
 * Runs the account and user-centre features against the shared ApiServerFixture. The register and
 * forgot-password dialogs are shown and filled in control by control, with the SMS code read from
 * the codes the fixture's server recorded. The managers behind the user-centre pages are called
 * directly. Most tests sign in first through SystemManager. xUnit gives every test in the class
 * the same fixture, so server state carries over between tests, and a test that changes it, such
 * as the password change, puts it back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserCenter;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// The account and user-centre jobs against the API stand-in: the register and reset dialogs
    /// driven as a user would (the SMS code is read where the stand-in keeps it), and the managers
    /// behind the user-centre pages.
    /// </summary>
    public class UserCentreTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// The fixture instance shared across this class; its Host.State exposes what the server
        /// recorded, such as SMS codes and feedback.
        /// </summary>
        private readonly ApiServerFixture m_Server;

        public UserCentreTests(ApiServerFixture server)
        {
            m_Server = server;
        }

        private string SmsCode(string phone)
        {
            // Takes the latest code sent to that number, because a phone can be sent more than one
            // code; Last throws if none was sent.
            return m_Server.Host.State.Codes.Last(p => p.Phone == phone).Code;
        }

        private static Control Find(Control form, string name)
        {
            // Searches child controls at any depth and requires exactly one match, so a renamed or
            // duplicated control fails the test here.
            return form.Controls.Find(name, true).Single();
        }

        private static void LogIn(string name, string pwd)
        {
            string msg;
            // The server's message becomes the assertion text, so a failed sign-in shows why it
            // failed.
            Assert.True(SystemManager.Instance.Login(name, pwd, out msg), msg);
        }

        [Fact]
        public void Register_CatchesABadPhoneAndMismatchedPasswords_ThenTheNewAccountLogsIn()
        {
            using (var dlg = new DlgRegister())
            {
                dlg.Show();
                // A five-digit number must be refused by the code button, with the error shown in
                // lbError.
                Find(dlg, "txtPhone").Text = "12345";
                ((Button)Find(dlg, "btnCode")).PerformClick();
                Assert.Contains("请输入正确的手机号", Find(dlg, "lbError").Text);

                // This code request is what puts a code for the number into the server state for
                // SmsCode to read.
                Find(dlg, "txtPhone").Text = "13700137001";
                ((Button)Find(dlg, "btnCode")).PerformClick();
                Find(dlg, "txtCode").Text = SmsCode("13700137001");
                Find(dlg, "txtPassword").Text = "abc123";
                // The confirmation differs by one character and every other field is valid, so
                // only the mismatch check can block registration.
                Find(dlg, "txtConfirmPwd").Text = "abc124";
                ((CheckBox)Find(dlg, "cbAgree")).Checked = true;
                ((Button)Find(dlg, "btnReg")).PerformClick();
                Assert.Contains("两次密码输入不一致", Find(dlg, "lbError").Text);

                Find(dlg, "txtConfirmPwd").Text = "abc123";
                ((Button)Find(dlg, "btnReg")).PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            // Signing in afterwards proves the account exists on the server with the chosen
            // password.
            LogIn("13700137001", "abc123");
        }

        [Fact]
        public void ForgotPassword_ResetWithTheSmsCode_ThenLogsInWithTheNewOne()
        {
            using (var dlg = new DlgForgotPwd())
            {
                dlg.Show();
                // This number differs from the one the other tests sign in with, so resetting its
                // password does not disturb them.
                Find(dlg, "txtPhone").Text = "13800138001";
                ((Button)Find(dlg, "btnCode")).PerformClick();
                Find(dlg, "txtCode").Text = SmsCode("13800138001");
                Find(dlg, "txtPassword").Text = "reset9";
                Find(dlg, "txtConfirmPwd").Text = "reset9";
                ((Button)Find(dlg, "btnOK")).PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
            }
            LogIn("13800138001", "reset9");
        }

        [Fact]
        public void ChangePassword_AWrongOldOneIsRefused_TheRightOneChangesIt()
        {
            LogIn("13800138000", "123456");
            // ModifyPwd returns false when the old password is wrong and true once the change is
            // made.
            Assert.False(SystemManager.Instance.ModifyPwd("wrong", "pw2222"));
            Assert.True(SystemManager.Instance.ModifyPwd("123456", "pw2222"));
            LogIn("13800138000", "pw2222");
            // The other tests log in with the seeded password.
            Assert.True(SystemManager.Instance.ModifyPwd("pw2222", "123456"));
        }

        [Fact]
        public void FreeVipOffer_TakenUp_IsAnUnpaidOrderInTheOrderList_AndGivesNoVip()
        {
            LogIn("13800138000", "123456");
            var account = AccountManager.Instance;

            // RecommendVip reports whether an offer exists and hands it back through the out
            // parameter.
            Assert.True(account.RecommendVip(out var offer));
            account.PayOrder(offer.Content.ID);
            account.GetUserVip();

            // After PayOrder and GetUserVip, the signed-in user must still not be VIP, and the
            // order must be listed with status 待支付.
            Assert.False(SystemManager.Instance.CurrentLogin.VIP.IsVip);
            Assert.Contains(account.GetUserOrders(), p => p.Title == offer.Content.Title && p.Status == "待支付");
        }

        [Fact]
        public void Class_QuitThenJoinedThroughTheTeacher_IsReadBack()
        {
            LogIn("13800138000", "123456");
            var account = AccountManager.Instance;
            // Leaving the class first makes the join below start from no class, which GetClass
            // reports as Guid.Empty.
            Assert.True(account.QuitClass());
            Assert.Equal(Guid.Empty, account.GetClass().ClassID);
            using (var page = new frmTaskMain())
            {
                page.ShowTasks();
                // With no class, the homework page must leave lbMsg empty.
                Assert.Equal(string.Empty, page.Controls.Find("lbMsg", true).Single().Text);
            }

            // The teacher is looked up by phone, and the class to join is picked from that
            // teacher's Items by name.
            var teacher = account.ValidateTeacher("13900139000");
            var cls = teacher.Items.Single(p => p.Name == "七年级(1)班");
            string msg = null;
            // The name must not already be taken in that class; msg is passed by ref for the call
            // to fill in.
            Assert.False(account.ExistsStudentName(cls.ClassID, "张小明", ref msg));
            // The join must come back as 审核通过 straight away.
            Assert.Equal(ReviewStatus.审核通过, account.JoinClass(cls.ClassID, SystemManager.Instance.CurrentLogin.ID));
            Assert.True(account.CompleteInfo("张小明", "110108202407001", EnumSex.Boy));

            // Reading the class back checks that its id, its name and the teacher's name all match
            // the joined class.
            var mine = account.GetClass();
            Assert.Equal(cls.ClassID, mine.ClassID);
            Assert.Equal(cls.Name, mine.ClassName);
            Assert.Equal(teacher.TeacherName, mine.Name);
        }

        [Fact]
        public void CustomerService_ListsTheFaq_AndTakesFeedbackWithTheAnswerFile()
        {
            LogIn("13800138000", "123456");
            var account = AccountManager.Instance;
            // At least one FAQ entry must have both a second title and content.
            Assert.Contains(account.GetFAQList(), p => !string.IsNullOrEmpty(p.SecondTitle) && !string.IsNullOrEmpty(p.Content));

            var type = account.GetFeedbackTypes().First();
            // BuildCurrLog is called before OutFilePath and TaskLogID are used; the answer.json
            // placed in that folder is the one file the feedback must carry.
            var task = new TaskInfo { Id = "hw-1" };
            task.BuildCurrLog(Guid.NewGuid(), true);
            File.WriteAllText(Path.Combine(task.OutFilePath, "answer.json"), "{}");
            account.Report(SystemManager.Instance.CurrentLogin.ID, task, type.Id, type.Name, "录音没有声音", true);

            // The server must hold exactly one feedback for this log, with the typed content and a
            // single attached file.
            var feedback = m_Server.Host.State.Feedback.Single(p => p.LogId == task.TaskLogID);
            Assert.Equal("录音没有声音", feedback.Content);
            Assert.Single(feedback.Files);
        }

        [Fact]
        public void ClearCache_RemovesThePackageAndCommonAudioFolders()
        {
            // Each folder gets a file, so CleanAll has to delete folders that are not empty.
            var packages = TaskManager.Instance.GetPackageDir();
            var common = Path.Combine(Setting.AppDataDir, "common");
            Directory.CreateDirectory(packages);
            Directory.CreateDirectory(common);
            File.WriteAllText(Path.Combine(packages, "x.tskp"), "x");
            File.WriteAllText(Path.Combine(common, "x.zip"), "x");

            TaskManager.Instance.CleanAll();

            // CleanAll must remove the folders themselves, not only the files inside them.
            Assert.False(Directory.Exists(packages));
            Assert.False(Directory.Exists(common));
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserControls;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// The program's first screens against the API stand-in: the sign-in form, driven as a user
    /// would, and the homework page.
    /// </summary>
    public class ShellTests : IClassFixture<ApiServerFixture>
    {
        public ShellTests()
        {
            // As the program's start does before any Dao is used (the remembered account).
            DRAVOFENServer.Instance.Init();
        }

        [Fact]
        public void LoginForm_ShowsTheServersError_ThenSignsIn_AndIsFilledInNextStart()
        {
            using (var login = new Login())
            {
                login.Show();
                var button = (Button)login.Controls["btnLogin"];
                login.Controls["txtName"].Text = "13800138000";
                login.Controls["txtPassword"].Text = "wrong";
                ((CheckBox)login.Controls["cbRemember"]).Checked = true;
                button.PerformClick();
                Assert.Contains("账号或密码错误", login.Controls["lbError"].Text);
                Assert.NotEqual(DialogResult.OK, login.DialogResult);

                login.Controls["txtPassword"].Text = "123456";
                button.PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("张小明", SystemManager.Instance.CurrentLogin.Name);
            }
            using (var next = new Login())
            {
                Assert.Equal("13800138000", next.Controls["txtName"].Text);
                Assert.Equal("123456", next.Controls["txtPassword"].Text);
            }
        }

        [Fact]
        public void HomeworkPage_ShowsAnEntryForEachSeededHomeworkToDo()
        {
            string msg;
            SystemManager.Instance.Login("13800138000", "123456", out msg);
            using (var page = new frmTaskMain())
            {
                page.ShowTasks();

                var titles = page.Controls[0].Controls.OfType<ucHomeworkItem>().Select(p => p.Homework.Name).OrderBy(p => p);
                // The VIP-only homework and the book's homework are listed, locked for this student.
                Assert.Equal(new[] { "Unit 1 单词", "Unit 1 听说训练", "Unit 1 课文朗读", "Unit 1 读写练习", "会员专享：听说模拟", "同步练习册：Unit 1 同步练习", "音标训练：长元音 /iː/" }.OrderBy(p => p), titles);
            }
        }
    }

    /// <summary>
    /// The main window with only its page container, for views that reach it through
    /// App.MainForm (page changes, calls posted to the window's thread); the program's start
    /// builds the real one after its sign-in dialog.
    /// </summary>
    internal sealed class MainWindowStandIn : IDisposable
    {
        private static readonly PropertyInfo s_MainForm = typeof(App).GetProperty("MainForm");

        public MainWindowStandIn()
        {
            var main = (WorkingForm)FormatterServices.GetUninitializedObject(typeof(WorkingForm));
            GC.SuppressFinalize(main);
            main.SingleViewContainer = new SingletonViewContainer(Pages);
            s_MainForm.SetValue(null, main);
        }

        public Panel Pages { get; } = new Panel();

        public void Dispose()
        {
            s_MainForm.SetValue(null, null);
            Pages.Dispose();
        }
    }
}

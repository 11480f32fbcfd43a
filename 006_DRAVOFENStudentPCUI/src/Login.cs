/*
 * Signs the user in before the main window opens. The constructor fills the name and password
 * boxes from LoginAccountManager, and ticks "remember" when a password was stored. btnLogin_Click
 * checks both fields, then calls SystemManager.Login, which blocks until it returns. On failure it
 * shows a message. On success it either saves the name and password or clears the stored password,
 * then sets DialogResult to OK. The register and forgot-password labels open their own modal
 * dialogs over this form. InitializeComponent builds the controls, using two small factory helpers
 * for the labels and input boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// The sign-in dialog shown before the main window. It closes with DialogResult.OK once
    /// SystemManager.Login has set the current login; the remembered account is filled in on open.
    /// </summary>
    public class Login : DravofenBaseForm
    {
        public Login()
        {
            InitializeComponent();
            lbError.Text = "";

            var login = SingletonClass<LoginAccountManager>.Instance.GetLogin();
            // GetLogin's result is dereferenced directly, so it must not be null, but its Name and
            // Pwd may be; a null value becomes an empty box.
            txtName.Text = login.Name ?? string.Empty;
            txtPassword.Text = login.Pwd ?? string.Empty;
            // A stored password means the box was ticked last time.
            cbRemember.Checked = !string.IsNullOrEmpty(login.Pwd);
        }

        /// <summary>
        /// lbError is a fixed 320-pixel label with AutoEllipsis, so a long server message is cut
        /// off with an ellipsis rather than wrapped.
        /// </summary>
        private void ShowError(string msg)
        {
            this.lbError.Text = "☛ " + msg;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            lbError.Text = string.Empty;
            // The name is trimmed, so a name made only of spaces counts as empty; the password is
            // used as typed, spaces included.
            string name = txtName.Text.Trim();
            string pwd = txtPassword.Text;
            if (string.IsNullOrEmpty(name))
            {
                ShowError("请输入账号");
                txtName.Select();
                return;
            }
            if (string.IsNullOrEmpty(pwd))
            {
                ShowError("请输入密码");
                txtPassword.Select();
                return;
            }

            // The button and cursor are restored right after the call, before the result is
            // checked, so both the failure path and the success path leave the form usable.
            btnLogin.Enabled = false;
            Cursor = Cursors.WaitCursor;
            string msg;
            bool ok = SingletonClass<SystemManager>.Instance.Login(name, pwd, out msg);
            Cursor = Cursors.Default;
            btnLogin.Enabled = true;
            if (!ok)
            {
                // An empty message from SystemManager.Login still gives the user a generic failure
                // text.
                ShowError(string.IsNullOrEmpty(msg) ? "登录失败，请稍后再试" : msg);
                return;
            }

            // Unticked keeps only the name for the next start.
            if (cbRemember.Checked)
            {
                SingletonClass<LoginAccountManager>.Instance.Remember(new LoginInfo { Name = name, Pwd = pwd });
            }
            else
            {
                SingletonClass<LoginAccountManager>.Instance.ClearPwd();
            }
            // On a form shown with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void lbRegister_Click(object sender, EventArgs e)
        {
            using (var dlg = new DlgRegister())
            {
                // A new account comes back with its phone number as the login name.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtName.Text = dlg.UserName;
                    // The password box is cleared so the new name is not submitted with whatever
                    // password was there before.
                    txtPassword.Text = string.Empty;
                    txtPassword.Select();
                }
            }
        }

        private void lbForgot_Click(object sender, EventArgs e)
        {
            using (var dlg = new DlgForgotPwd())
            {
                // The result is ignored; nothing on this form depends on the outcome of the reset.
                dlg.ShowDialog(this);
            }
        }

        private PictureBox picBanner;
        private PictureBox picName;
        private UcWaterTextBox txtName;
        private PictureBox picPassword;
        private UcWaterTextBox txtPassword;
        private CheckBox cbRemember;
        private Label lbForgot;
        private Label lbError;
        private DravofenButton btnLogin;
        private Label lbRegister;

        /// <summary>
        /// Builds the hand-cursor blue text used for both clickable labels; callers attach the
        /// Click handler themselves.
        /// </summary>
        private static Label LinkLabel(string name, string text, Point location)
        {
            return new Label
            {
                AutoSize = true,
                Cursor = Cursors.Hand,
                Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.FromArgb(1, 162, 248),
                Location = location,
                Name = name,
                Text = text
            };
        }

        /// <summary>
        /// Builds the 250×40 rounded input with placeholder text; isPassword masks the typed
        /// characters.
        /// </summary>
        private static UcWaterTextBox InputBox(string name, string waterText, Point location, bool isPassword)
        {
            return new UcWaterTextBox
            {
                ForeColor = Color.FromArgb(51, 51, 51),
                IsPassword = isPassword,
                Location = location,
                Name = name,
                Radius = 8,
                Size = new Size(250, 40),
                WaterText = waterText,
                WaterTextColor = Color.FromArgb(170, 170, 170)
            };
        }

        /// <summary>
        /// AcceptButton is set to btnLogin, so pressing Enter in either box runs the same checks as
        /// clicking it.
        /// </summary>
        private void InitializeComponent()
        {
            this.picBanner = new PictureBox();
            this.picName = new PictureBox();
            this.txtName = InputBox("txtName", "请输入手机号", new Point(90, 172), false);
            this.picPassword = new PictureBox();
            this.txtPassword = InputBox("txtPassword", "请输入密码", new Point(90, 226), true);
            this.cbRemember = new CheckBox();
            this.lbForgot = LinkLabel("lbForgot", "忘记密码？", new Point(270, 283));
            this.lbError = new Label();
            this.btnLogin = new DravofenButton();
            this.lbRegister = LinkLabel("lbRegister", "没有账号？立即注册", new Point(145, 390));
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPassword)).BeginInit();
            this.SuspendLayout();
            // 
            // picBanner
            // 
            this.picBanner.Dock = DockStyle.Top;
            this.picBanner.Image = Properties.Resources.loginbackground;
            this.picBanner.Name = "picBanner";
            this.picBanner.Size = new Size(400, 150);
            this.picBanner.SizeMode = PictureBoxSizeMode.StretchImage;
            // 
            // picName
            // 
            this.picName.Image = Properties.Resources.login_icon_sj;
            this.picName.Location = new Point(60, 182);
            this.picName.Name = "picName";
            this.picName.Size = new Size(20, 20);
            // 
            // picPassword
            // 
            this.picPassword.Image = Properties.Resources.login_icon_mm;
            this.picPassword.Location = new Point(60, 236);
            this.picPassword.Name = "picPassword";
            this.picPassword.Size = new Size(20, 20);
            // 
            // cbRemember
            // 
            this.cbRemember.AutoSize = true;
            this.cbRemember.ForeColor = SystemColors.ControlDarkDark;
            this.cbRemember.Location = new Point(90, 282);
            this.cbRemember.Name = "cbRemember";
            this.cbRemember.Text = "记住密码";
            this.cbRemember.UseVisualStyleBackColor = true;
            this.lbForgot.Click += new EventHandler(this.lbForgot_Click);
            // 
            // lbError
            // 
            this.lbError.AutoEllipsis = true;
            this.lbError.ForeColor = Color.Red;
            this.lbError.Location = new Point(40, 306);
            this.lbError.Name = "lbError";
            this.lbError.Size = new Size(320, 24);
            this.lbError.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnLogin
            // 
            this.btnLogin.Cursor = Cursors.Hand;
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.Location = new Point(60, 334);
            this.btnLogin.MainColor = Color.FromArgb(67, 174, 233);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.RoundedRadius = 4;
            this.btnLogin.Size = new Size(280, 46);
            this.btnLogin.Style = DravofenButtonStyle.radius_skin;
            this.btnLogin.Text = "登录";
            this.btnLogin.TextColor = Color.White;
            this.btnLogin.TextFont = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.lbRegister.Click += new EventHandler(this.lbRegister_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 430);
            this.Controls.Add(this.picBanner);
            this.Controls.Add(this.picName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.picPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cbRemember);
            this.Controls.Add(this.lbForgot);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.lbRegister);
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Title = "登录";
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPassword)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

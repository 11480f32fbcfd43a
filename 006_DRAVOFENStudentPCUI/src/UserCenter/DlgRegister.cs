/*
 * Registration dialog in which a user enters a phone number, requests a verification code, then
 * submits the phone, code and a password. btnCode_Click checks the phone, asks the SystemManager
 * singleton to send a Register code, and then starts timer1. Each tick counts the shared field
 * second down and shows it on the code button; while second is above zero, further code requests
 * are ignored. btnReg_Click checks the agreement box and the fields in order, then calls Register.
 * On success it stores the phone in UserName and sets DialogResult to OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class DlgRegister : DravofenBaseForm
    {
        /// <summary>
        /// 发送验证码时间间隔
        /// </summary>
        private int second = 0;
        /// <summary>
        /// Countdown length in timer ticks; with timer1 at 1000 ms this is about 60 seconds.
        /// </summary>
        int Interval = 60;

        /// <summary>
        /// Set to the phone number only after Register returns without an exception, so it is read
        /// once the dialog ends with OK.
        /// </summary>
        public string UserName = string.Empty;

        public DlgRegister()
        {
            InitializeComponent();
            // Clears the "-" placeholder set in the designer so no error shows at first.
            lbError.Text = "";
        }
        #region 私有方法
        /// <summary>
        /// 按钮事件
        /// </summary>
        private void btnCode_Click(object sender, EventArgs e)
        {
            lbError.Text = string.Empty;
            //手机号
            string telNumber = this.txtPhone.Text.Trim();
            if (!MIVOTOUtils.IsValidTel2(telNumber))
            {
                ShowError("请输入正确的手机号");
                this.txtPhone.Select();
                return;
            }


            // A countdown is still running, so the click does nothing and shows no message.
            if (second > 0)
            {
                return;
            }
            try
            {
                bool result = SingletonClass<SystemManager>.Instance.SendCode(telNumber, VerifyForEnum.Register);
                if (!result)
                {
                    ShowError("验证码获取失败");
                    return;
                }
                this.DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            // The countdown starts only after a successful send, so a failed send leaves the
            // button usable at once.
            second = Interval;
            this.timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Trace from second = 60: the button shows 60, 59, …, 0 over 61 ticks; the next tick
            // sees -1, stops the timer and restores the label.
            if (second >= 0)
            {
                this.btnCode.Text = string.Format("获取验证码({0})", second);
                second--;
            }
            else
            {
                this.timer1.Stop();
                this.btnCode.Text = "获取验证码";
            }
        }
        /// <summary>
        /// 显示错误信息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowError(string msg)
        {
            // Every error message gets this prefix before it is shown in the red label.
            this.lbError.Text = "☛ " + msg;
        }

        /// <summary>
        /// 处理取消按钮窗体。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUpdatePwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Blocks every close unless DialogResult is OK or Cancel.
            if (this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void lbAgr_Click(object sender, EventArgs e)
        {
            DlgAgreement dlg = new DlgAgreement();
            dlg.ShowDialog();
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            // Checks run in a fixed order; the first failure shows its message and returns, and
            // most failures also focus the field at fault.
            if (!cbAgree.Checked)
            {
                ShowError("请仔细阅读用户协议并同意");
                return;
            }
            //手机号
            string telNumber = this.txtPhone.Text.Trim();
            //验证码
            string code = this.txtCode.Text.Trim();
            //密码
            string password = this.txtPassword.Text.Trim();
            //确认密码
            string confirmPassword = this.txtConfirmPwd.Text.Trim();
            if (string.IsNullOrEmpty(telNumber))
            {
                ShowError("请输入手机号");
                this.txtPhone.Select();
                return;
            }
            if (!MIVOTOUtils.IsValidTel2(telNumber))
            {
                ShowError("请输入正确的手机号");
                this.txtPhone.Select();
                return;
            }
            if (string.IsNullOrEmpty(code))
            {
                ShowError("请输入验证码");
                this.txtCode.Select();
                return;
            }
            if (string.IsNullOrEmpty(password))
            {
                ShowError("请输入密码");
                this.txtPassword.Select();
                return;
            }
            if (string.IsNullOrEmpty(confirmPassword))
            {
                ShowError("请输入确认密码");
                this.txtConfirmPwd.Select();
                return;
            }
            // Compares after both values are trimmed; a mismatch does not move focus.
            if (!password.Equals(confirmPassword))
            {
                ShowError("两次密码输入不一致");
                return;
            }
            try
            {
                SingletonClass<SystemManager>.Instance.Register(telNumber, password, code);
                UserName = telNumber;
                this.DialogResult = DialogResult.OK;
            }
            catch (CustomException ex)
            {
                // Only CustomException is caught here; it shows ErrMsg, or Message when ErrMsg is
                // empty, and the dialog stays open.
                TipDialog.Show(string.IsNullOrEmpty(ex.ErrMsg) ? ex.Message : ex.ErrMsg, 504, 406);
            }
        }
        #endregion
    }
}

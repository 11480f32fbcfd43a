/*
 * A password-change dialog: OK checks the old, new and confirm fields in that order, puts a red
 * message beside the first one that fails and returns. Only when all the checks pass does it call
 * SystemManager.Instance.ModifyPwd. On success it shows a tip and sets DialogResult to OK, and
 * Cancel sets it to Cancel. FormClosing refuses any close whose DialogResult is neither of these.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Dialogs;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class dlgUpdatePwd : DravofenBaseForm
    {
        public dlgUpdatePwd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 确定按钮--验证参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clear earlier messages so only the current first failure is shown.
            lbOldMsg.Text = lbNewMsg.Text = lbConfirmMsg.Text = string.Empty;
            if (string.IsNullOrEmpty(tbOldPwd.Text.Trim()))
            {
                lbOldMsg.Text = "请输入原密码";
                tbOldPwd.Focus();
                return;
            }
            var newpwd = tbNewPwd.Text.Trim();
            var confirmpwd = tbConfirmPwd.Text.Trim();
            if (string.IsNullOrEmpty(newpwd))
            {
                lbNewMsg.Text = "请输入新密码";
                tbNewPwd.Focus();
                return;
            }
            if (string.IsNullOrEmpty(confirmpwd))
            {
                lbConfirmMsg.Text = "请输入确认密码";
                tbConfirmPwd.Focus();
                return;
            }
            // The match is exact and case-sensitive after trimming, so "abc " and "abc" are
            // treated as equal.
            if (!newpwd.Equals(confirmpwd))
            {
                lbConfirmMsg.Text = "新密码两次输入不一致";
                return;
            }

            try
            {
                // If ModifyPwd returns false, nothing is shown and the dialog stays open; an
                // exception shows its message instead.
                if (SystemManager.Instance.ModifyPwd(tbOldPwd.Text.Trim(), newpwd))
                {
                    TipDialog.Show("修改成功", 504, 406);
                    // Setting DialogResult closes the modal dialog, and the FormClosing check lets
                    // this close through.
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                TipDialog.Show(ex.Message, 504, 406);
            }
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmUpdatePwd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any other result, such as None, cancels the close.
            if (DialogResult != DialogResult.OK && DialogResult != DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 窗体load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dlgUpdatePwd_Load(object sender, EventArgs e)
        {
            // Clears the designer's "*" placeholders so the messages start empty.
            lbOldMsg.Text = lbNewMsg.Text = lbConfirmMsg.Text = string.Empty;
        }
    }
}

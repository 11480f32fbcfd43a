using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    /// <summary>
    /// A modal question with OK ("确定") and Cancel ("取消"); Show returns DialogResult.OK only
    /// when OK was pressed. It can also host a control (a picker) in place of the message.
    /// </summary>
    public class ConfirmDialog : TipDialog
    {
        private DravofenButton btnCancel;

        public ConfirmDialog()
        {
            this.btnCancel = CreateButton("取消", DialogResult.Cancel, Color.White, Color.FromArgb(102, 102, 102));
            this.btnCancel.BorderColor = Color.FromArgb(204, 204, 204);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
        }

        /// <summary>
        /// Shows content in place of the message; the caller reads the choice from it after OK.
        /// </summary>
        public ConfirmDialog(string title, Control content, int width, int height)
            : this()
        {
            this.Title = title;
            this.ClientSize = new Size(width, height);
            this.lbMessage.Visible = false;
            content.Dock = DockStyle.Fill;
            this.pnlContent.Controls.Add(content);
        }

        public new static DialogResult Show(string msg)
        {
            return Show("提示", msg, 425, 284);
        }

        public new static DialogResult Show(string msg, int width, int height)
        {
            return Show("提示", msg, width, height);
        }

        public static DialogResult Show(string title, string msg, int width, int height)
        {
            var dlg = new ConfirmDialog { Title = title };
            dlg.lbMessage.Text = msg;
            return Show(dlg, width, height);
        }

        /// <summary>
        /// Asks msg with the given button texts; closeVisible shows or hides the close box.
        /// </summary>
        public DialogResult Show(string msg, string okText, string cancelText, bool closeVisible)
        {
            this.lbMessage.Text = msg;
            this.btnOK.Text = okText;
            this.btnCancel.Text = cancelText;
            this.CloseButtonVisible = closeVisible;
            return Show(this, 425, 284);
        }
    }
}

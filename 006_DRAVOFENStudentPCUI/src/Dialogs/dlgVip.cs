using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    /// <summary>
    /// 会员提示：说明需要解锁的原因，确定后由调用方转到开通会员页面
    /// </summary>
    public class dlgVip : DravofenBaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlContent;
        private Label lbMsg;
        private FlowLayoutPanel pnlBottom;
        private DravofenButton btnOK;
        private DravofenButton btnCancel;

        public dlgVip()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示提示并等待选择；OK 表示去开通
        /// </summary>
        public DialogResult Show(string msg)
        {
            lbMsg.Text = msg;
            return ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlContent = new Panel();
            this.lbMsg = new Label();
            this.pnlBottom = new FlowLayoutPanel();
            this.btnCancel = new DravofenButton();
            this.btnOK = new DravofenButton();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            this.pnlContent.Controls.Add(this.lbMsg);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.TabIndex = 0;
            // 
            // lbMsg
            // 
            this.lbMsg.Dock = DockStyle.Fill;
            this.lbMsg.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Padding = new Padding(20, 0, 20, 0);
            this.lbMsg.TabIndex = 0;
            this.lbMsg.Text = "会员功能需要解锁";
            this.lbMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.FromArgb(246, 246, 246);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new Padding(0, 5, 5, 0);
            this.pnlBottom.Size = new Size(393, 50);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 10;
            this.btnOK.Size = new Size(100, 33);
            this.btnOK.Style = DravofenButtonStyle.Fill;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "去开通";
            this.btnOK.TextFont = new Font("微软雅黑", 10.5F);
            // 
            // btnCancel
            // 
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundedRadius = 10;
            this.btnCancel.Size = new Size(100, 33);
            this.btnCancel.Style = DravofenButtonStyle.Gray;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取 消";
            this.btnCancel.TextFont = new Font("微软雅黑", 10.5F);
            // 
            // dlgVip
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(405, 240);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Name = "dlgVip";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "提示";
            this.Title = "提示";
            this.TopMost = true;
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

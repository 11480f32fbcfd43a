/*
 * Book activation dialog. The constructor fills in the book name and starts loading the cover.
 * btnOK_Click checks the typed code and calls TaskManager's ActivateBooks; on success it shows a
 * tip and sets DialogResult to OK. A failure keeps the dialog open with a red message in lbMsg,
 * and Cancel closes it through its own DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    /// <summary>
    /// 图书激活：输入激活码激活图书，激活成功时返回 OK
    /// </summary>
    public class dlgActiveBook : DravofenBaseForm
    {
        private readonly Guid _bookId;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlContent;
        private PictureBox picBook;
        private Label lbName;
        private Label lbCode;
        private TextBox tbCode;
        private Label lbMsg;
        private FlowLayoutPanel pnlBottom;
        private DravofenButton btnOK;
        private DravofenButton btnCancel;

        /// <param name="bookId">图书（专题）ID</param>
        /// <param name="bookName">图书名称</param>
        /// <param name="picture">封面地址</param>
        public dlgActiveBook(Guid bookId, string bookName, string picture)
        {
            InitializeComponent();
            _bookId = bookId;
            lbName.Text = bookName;
            if (!string.IsNullOrEmpty(picture))
            {
                // Loaded asynchronously so opening the dialog does not wait on the cover; an empty
                // address skips loading and keeps the design-time image.
                picBook.LoadAsync(picture);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clears the previous error before each attempt.
            lbMsg.Text = string.Empty;
            // Trimmed, so a code of only spaces counts as empty.
            var code = tbCode.Text.Trim();
            if (string.IsNullOrEmpty(code))
            {
                lbMsg.Text = "请输入激活码";
                tbCode.Focus();
                return;
            }
            // Runs in the click handler; a false result keeps the dialog open so the code can be
            // corrected.
            if (!SingletonClass<TaskManager>.Instance.ActivateBooks(_bookId, code))
            {
                lbMsg.Text = "激活失败，请检查激活码";
                return;
            }
            TipDialog.Show("激活成功", 504, 406);
            // For a modally shown dialog, setting DialogResult closes it and tells the caller that
            // activation succeeded.
            DialogResult = DialogResult.OK;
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
            this.picBook = new PictureBox();
            this.lbName = new Label();
            this.lbCode = new Label();
            this.tbCode = new TextBox();
            this.lbMsg = new Label();
            this.pnlBottom = new FlowLayoutPanel();
            this.btnCancel = new DravofenButton();
            this.btnOK = new DravofenButton();
            this.pnlContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBook)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            this.pnlContent.Controls.Add(this.picBook);
            this.pnlContent.Controls.Add(this.lbName);
            this.pnlContent.Controls.Add(this.lbCode);
            this.pnlContent.Controls.Add(this.tbCode);
            this.pnlContent.Controls.Add(this.lbMsg);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.TabIndex = 0;
            // 
            // picBook
            // 
            this.picBook.Image = Properties.Resources.refresh;
            this.picBook.Location = new Point(20, 20);
            this.picBook.Name = "picBook";
            this.picBook.Size = new Size(90, 120);
            this.picBook.SizeMode = PictureBoxSizeMode.Zoom;
            this.picBook.TabIndex = 0;
            this.picBook.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbName.Location = new Point(125, 20);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(260, 45);
            this.lbName.TabIndex = 1;
            this.lbName.Text = "图书";
            // 
            // lbCode
            // 
            this.lbCode.AutoSize = true;
            this.lbCode.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbCode.Location = new Point(125, 75);
            this.lbCode.Name = "lbCode";
            this.lbCode.TabIndex = 2;
            this.lbCode.Text = "该图书需要激活后使用，请输入激活码：";
            // 
            // tbCode
            // 
            this.tbCode.Font = new Font("微软雅黑", 12F);
            this.tbCode.Location = new Point(125, 95);
            this.tbCode.MaxLength = 50;
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new Size(250, 29);
            this.tbCode.TabIndex = 3;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.ForeColor = Color.Red;
            this.lbMsg.Location = new Point(125, 130);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.TabIndex = 4;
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
            this.pnlBottom.Size = new Size(405, 50);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Cursor = Cursors.Hand;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 10;
            this.btnOK.Size = new Size(100, 33);
            this.btnOK.Style = DravofenButtonStyle.Fill;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "激 活";
            this.btnOK.TextFont = new Font("微软雅黑", 10.5F);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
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
            // dlgActiveBook
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(405, 264);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlBottom);
            this.Name = "dlgActiveBook";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "激活图书";
            this.Title = "激活图书";
            this.TopMost = true;
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBook)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

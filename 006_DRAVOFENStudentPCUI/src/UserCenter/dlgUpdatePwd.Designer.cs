using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    partial class dlgUpdatePwd
    {
        private System.ComponentModel.IContainer components = null;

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
            skinPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnOK = new DravofenButton();
            btnCancel = new DravofenButton();
            skinPanel2 = new DravofenPanel();
            lbConfirmMsg = new System.Windows.Forms.Label();
            lbNewMsg = new System.Windows.Forms.Label();
            lbOldMsg = new System.Windows.Forms.Label();
            tbConfirmPwd = new UcWaterTextBox();
            tbOldPwd = new UcWaterTextBox();
            tbNewPwd = new UcWaterTextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lbNew = new System.Windows.Forms.Label();
            skinPanel1.SuspendLayout();
            skinPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // skinPanel1
            // 
            skinPanel1.BackColor = System.Drawing.Color.FromArgb(240, 245, 248);
            skinPanel1.Controls.Add(btnOK);
            skinPanel1.Controls.Add(btnCancel);
            skinPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            skinPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            skinPanel1.Location = new System.Drawing.Point(6, 316);
            skinPanel1.Name = "skinPanel1";
            skinPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            skinPanel1.Size = new System.Drawing.Size(477, 50);
            skinPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOK.AutoSize = false;
            btnOK.BackColor = System.Drawing.Color.Transparent;
            btnOK.BorderColor = System.Drawing.Color.Transparent;
            btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            btnOK.CustomTheme = null;
            btnOK.ForeColor = System.Drawing.Color.White;
            btnOK.ForeImage = null;
            btnOK.ForeImageSize = new System.Drawing.Size(0, 0);
            btnOK.ForePathAlign = default(ButtonImageAlignment);
            btnOK.ForePathGetter = null;
            btnOK.ForePathSize = new System.Drawing.Size(0, 0);
            btnOK.Image = null;
            btnOK.Location = new System.Drawing.Point(394, 8);
            btnOK.MainColor = System.Drawing.Color.FromArgb(84, 180, 239);
            btnOK.Name = "btnOK";
            btnOK.RoundedRadius = 10;
            btnOK.Size = new System.Drawing.Size(75, 32);
            btnOK.SpaceBetweenPathAndText = 0;
            btnOK.Style = DravofenButtonStyle.Custom;
            btnOK.TabIndex = 0;
            btnOK.Text = "确 定";
            btnOK.TextColor = System.Drawing.Color.White;
            btnOK.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            btnOK.UseVisualStyleBackColor = false;
            btnOK.Click += new System.EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnCancel.AutoSize = false;
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.BorderColor = System.Drawing.Color.Transparent;
            btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            btnCancel.CustomTheme = null;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnCancel.ForeImage = null;
            btnCancel.ForeImageSize = new System.Drawing.Size(0, 0);
            btnCancel.ForePathAlign = default(ButtonImageAlignment);
            btnCancel.ForePathGetter = null;
            btnCancel.ForePathSize = new System.Drawing.Size(0, 0);
            btnCancel.Image = null;
            btnCancel.Location = new System.Drawing.Point(313, 8);
            btnCancel.MainColor = System.Drawing.Color.FromArgb(225, 225, 225);
            btnCancel.Name = "btnCancel";
            btnCancel.RoundedRadius = 10;
            btnCancel.Size = new System.Drawing.Size(75, 32);
            btnCancel.SpaceBetweenPathAndText = 0;
            btnCancel.Style = DravofenButtonStyle.Custom;
            btnCancel.TabIndex = 1;
            btnCancel.Text = "取 消";
            btnCancel.TextColor = System.Drawing.Color.FromArgb(51, 51, 51);
            btnCancel.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // skinPanel2
            // 
            skinPanel2.BackColor = System.Drawing.Color.White;
            skinPanel2.BorderColor = System.Drawing.Color.Empty;
            skinPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            skinPanel2.BorderType = default(ButtonBorderType);
            skinPanel2.BorderWidth = new System.Windows.Forms.Padding(0);
            skinPanel2.Controls.Add(lbConfirmMsg);
            skinPanel2.Controls.Add(lbNewMsg);
            skinPanel2.Controls.Add(lbOldMsg);
            skinPanel2.Controls.Add(tbConfirmPwd);
            skinPanel2.Controls.Add(tbOldPwd);
            skinPanel2.Controls.Add(tbNewPwd);
            skinPanel2.Controls.Add(label1);
            skinPanel2.Controls.Add(label2);
            skinPanel2.Controls.Add(lbNew);
            skinPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            skinPanel2.Location = new System.Drawing.Point(6, 34);
            skinPanel2.Name = "skinPanel2";
            skinPanel2.Radius = 0;
            skinPanel2.RadiusBackColor = System.Drawing.Color.White;
            skinPanel2.RoundStyle = default(RoundStyle);
            skinPanel2.Size = new System.Drawing.Size(477, 332);
            skinPanel2.TabIndex = 1;
            // 
            // lbConfirmMsg
            // 
            lbConfirmMsg.AutoSize = true;
            lbConfirmMsg.ForeColor = System.Drawing.Color.Red;
            lbConfirmMsg.Location = new System.Drawing.Point(143, 237);
            lbConfirmMsg.Name = "lbConfirmMsg";
            lbConfirmMsg.Size = new System.Drawing.Size(11, 12);
            lbConfirmMsg.TabIndex = 6;
            lbConfirmMsg.Text = "*";
            // 
            // lbNewMsg
            // 
            lbNewMsg.AutoSize = true;
            lbNewMsg.ForeColor = System.Drawing.Color.Red;
            lbNewMsg.Location = new System.Drawing.Point(143, 161);
            lbNewMsg.Name = "lbNewMsg";
            lbNewMsg.Size = new System.Drawing.Size(11, 12);
            lbNewMsg.TabIndex = 7;
            lbNewMsg.Text = "*";
            // 
            // lbOldMsg
            // 
            lbOldMsg.AutoSize = true;
            lbOldMsg.ForeColor = System.Drawing.Color.Red;
            lbOldMsg.Location = new System.Drawing.Point(143, 91);
            lbOldMsg.Name = "lbOldMsg";
            lbOldMsg.Size = new System.Drawing.Size(11, 12);
            lbOldMsg.TabIndex = 8;
            lbOldMsg.Text = "*";
            // 
            // tbConfirmPwd
            // 
            tbConfirmPwd.AutoSize = true;
            tbConfirmPwd.BackColor = System.Drawing.Color.Transparent;
            tbConfirmPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            tbConfirmPwd.IsPassword = true;
            tbConfirmPwd.Location = new System.Drawing.Point(145, 188);
            tbConfirmPwd.MaxLength = 32767;
            tbConfirmPwd.Name = "tbConfirmPwd";
            tbConfirmPwd.Radius = 8;
            tbConfirmPwd.ReadOnly = false;
            tbConfirmPwd.Size = new System.Drawing.Size(238, 40);
            tbConfirmPwd.TabIndex = 4;
            tbConfirmPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            tbConfirmPwd.WaterText = "请输入确认密码";
            tbConfirmPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
            // 
            // tbOldPwd
            // 
            tbOldPwd.AutoSize = true;
            tbOldPwd.BackColor = System.Drawing.Color.Transparent;
            tbOldPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            tbOldPwd.IsPassword = true;
            tbOldPwd.Location = new System.Drawing.Point(145, 48);
            tbOldPwd.MaxLength = 32767;
            tbOldPwd.Name = "tbOldPwd";
            tbOldPwd.Radius = 8;
            tbOldPwd.ReadOnly = false;
            tbOldPwd.Size = new System.Drawing.Size(238, 40);
            tbOldPwd.TabIndex = 3;
            tbOldPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            tbOldPwd.WaterText = "请输入原密码";
            tbOldPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
            // 
            // tbNewPwd
            // 
            tbNewPwd.AutoSize = true;
            tbNewPwd.BackColor = System.Drawing.Color.Transparent;
            tbNewPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            tbNewPwd.IsPassword = true;
            tbNewPwd.Location = new System.Drawing.Point(145, 118);
            tbNewPwd.MaxLength = 32767;
            tbNewPwd.Name = "tbNewPwd";
            tbNewPwd.Radius = 8;
            tbNewPwd.ReadOnly = false;
            tbNewPwd.Size = new System.Drawing.Size(238, 40);
            tbNewPwd.TabIndex = 3;
            tbNewPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            tbNewPwd.WaterText = "请输入新密码";
            tbNewPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            label1.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            label1.Location = new System.Drawing.Point(70, 58);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(74, 21);
            label1.TabIndex = 0;
            label1.Text = "原密码：";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            label2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            label2.Location = new System.Drawing.Point(54, 198);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 21);
            label2.TabIndex = 0;
            label2.Text = "确认密码：";
            // 
            // lbNew
            // 
            lbNew.AutoSize = true;
            lbNew.Font = new System.Drawing.Font("微软雅黑", 12F);
            lbNew.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            lbNew.Location = new System.Drawing.Point(70, 128);
            lbNew.Name = "lbNew";
            lbNew.Size = new System.Drawing.Size(74, 21);
            lbNew.TabIndex = 0;
            lbNew.Text = "新密码：";
            // 
            // dlgUpdatePwd
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(489, 372);
            Controls.Add(skinPanel1);
            Controls.Add(skinPanel2);
            Name = "dlgUpdatePwd";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "修改密码";
            Title = "修改密码";
            TopMost = true;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmUpdatePwd_FormClosing);
            Load += new System.EventHandler(dlgUpdatePwd_Load);
            skinPanel1.ResumeLayout(false);
            skinPanel2.ResumeLayout(false);
            skinPanel2.PerformLayout();
            ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel skinPanel1;
        private DravofenPanel skinPanel2;
        protected DravofenButton btnOK;
        private DravofenButton btnCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbNew;
        private UcWaterTextBox tbConfirmPwd;
        private UcWaterTextBox tbNewPwd;
        private UcWaterTextBox tbOldPwd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbConfirmMsg;
        private System.Windows.Forms.Label lbNewMsg;
        private System.Windows.Forms.Label lbOldMsg;
    }
}

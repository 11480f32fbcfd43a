namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    partial class DlgRegister
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skinPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbError = new System.Windows.Forms.Label();
            this.cbAgree = new System.Windows.Forms.CheckBox();
            this.lbAgr = new System.Windows.Forms.Label();
            this.btnReg = new DRAVOFEN.UI.Custom.DravofenButton();
            this.txtConfirmPwd = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
            this.txtPassword = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
            this.txtCode = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
            this.txtPhone = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
            this.btnCode = new DRAVOFEN.UI.Custom.DravofenButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lbNew = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbOld = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.skinPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinPanel2
            // 
            this.skinPanel2.BackColor = System.Drawing.Color.White;
            this.skinPanel2.BorderColor = System.Drawing.Color.Empty;
            this.skinPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.skinPanel2.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.skinPanel2.BorderWidth = new System.Windows.Forms.Padding(0);
            this.skinPanel2.Controls.Add(this.lbError);
            this.skinPanel2.Controls.Add(this.cbAgree);
            this.skinPanel2.Controls.Add(this.lbAgr);
            this.skinPanel2.Controls.Add(this.btnReg);
            this.skinPanel2.Controls.Add(this.txtConfirmPwd);
            this.skinPanel2.Controls.Add(this.txtPassword);
            this.skinPanel2.Controls.Add(this.txtCode);
            this.skinPanel2.Controls.Add(this.txtPhone);
            this.skinPanel2.Controls.Add(this.btnCode);
            this.skinPanel2.Controls.Add(this.label2);
            this.skinPanel2.Controls.Add(this.lbNew);
            this.skinPanel2.Controls.Add(this.label1);
            this.skinPanel2.Controls.Add(this.lbOld);
            this.skinPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.skinPanel2.Location = new System.Drawing.Point(6, 34);
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.Radius = 0;
            this.skinPanel2.RadiusBackColor = System.Drawing.Color.White;
            this.skinPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.skinPanel2.Size = new System.Drawing.Size(484, 430);
            this.skinPanel2.TabIndex = 1;
            // 
            // lbError
            // 
            this.lbError.AutoEllipsis = true;
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.Location = new System.Drawing.Point(41, 260);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(402, 35);
            this.lbError.TabIndex = 9;
            this.lbError.Text = "-";
            this.lbError.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbAgree
            // 
            this.cbAgree.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cbAgree.AutoSize = true;
            this.cbAgree.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.cbAgree.Location = new System.Drawing.Point(160, 377);
            this.cbAgree.Margin = new System.Windows.Forms.Padding(0);
            this.cbAgree.Name = "cbAgree";
            this.cbAgree.Size = new System.Drawing.Size(108, 16);
            this.cbAgree.TabIndex = 7;
            this.cbAgree.Text = "我已阅读并同意";
            this.cbAgree.UseVisualStyleBackColor = true;
            // 
            // lbAgr
            // 
            this.lbAgr.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbAgr.AutoSize = true;
            this.lbAgr.BackColor = System.Drawing.Color.Transparent;
            this.lbAgr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAgr.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAgr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(162)))), ((int)(((byte)(248)))));
            this.lbAgr.Location = new System.Drawing.Point(260, 376);
            this.lbAgr.Margin = new System.Windows.Forms.Padding(0);
            this.lbAgr.Name = "lbAgr";
            this.lbAgr.Size = new System.Drawing.Size(80, 17);
            this.lbAgr.TabIndex = 8;
            this.lbAgr.Text = "《用户协议》";
            this.lbAgr.Click += new System.EventHandler(this.lbAgr_Click);
            // 
            // btnReg
            // 
            this.btnReg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReg.AutoSize = false;
            this.btnReg.BackColor = System.Drawing.Color.Transparent;
            this.btnReg.BorderColor = System.Drawing.Color.Empty;
            this.btnReg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReg.CustomTheme = null;
            this.btnReg.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReg.ForeImage = null;
            this.btnReg.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnReg.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnReg.ForePathGetter = null;
            this.btnReg.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnReg.Image = null;
            this.btnReg.Location = new System.Drawing.Point(100, 312);
            this.btnReg.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(174)))), ((int)(((byte)(233)))));
            this.btnReg.Name = "btnReg";
            this.btnReg.RoundedRadius = 4;
            this.btnReg.Size = new System.Drawing.Size(301, 46);
            this.btnReg.SpaceBetweenPathAndText = 0;
            this.btnReg.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.radius_skin;
            this.btnReg.TabIndex = 6;
            this.btnReg.Text = "注册";
            this.btnReg.TextColor = System.Drawing.Color.White;
            this.btnReg.TextFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnReg.UseVisualStyleBackColor = false;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // txtConfirmPwd
            // 
            this.txtConfirmPwd.AutoSize = true;
            this.txtConfirmPwd.BackColor = System.Drawing.Color.Transparent;
            this.txtConfirmPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtConfirmPwd.IsPassword = true;
            this.txtConfirmPwd.Location = new System.Drawing.Point(158, 209);
            this.txtConfirmPwd.MaxLength = 32767;
            this.txtConfirmPwd.Name = "txtConfirmPwd";
            this.txtConfirmPwd.Radius = 8;
            this.txtConfirmPwd.ReadOnly = false;
            this.txtConfirmPwd.Size = new System.Drawing.Size(238, 40);
            this.txtConfirmPwd.TabIndex = 4;
            this.txtConfirmPwd.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtConfirmPwd.WaterText = "请输入确认密码";
            this.txtConfirmPwd.WaterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            // 
            // txtPassword
            // 
            this.txtPassword.AutoSize = true;
            this.txtPassword.BackColor = System.Drawing.Color.Transparent;
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPassword.IsPassword = true;
            this.txtPassword.Location = new System.Drawing.Point(158, 159);
            this.txtPassword.MaxLength = 32767;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Radius = 8;
            this.txtPassword.ReadOnly = false;
            this.txtPassword.Size = new System.Drawing.Size(238, 40);
            this.txtPassword.TabIndex = 3;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPassword.WaterText = "请输入密码";
            this.txtPassword.WaterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            // 
            // txtCode
            // 
            this.txtCode.AutoSize = true;
            this.txtCode.BackColor = System.Drawing.Color.Transparent;
            this.txtCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtCode.IsPassword = false;
            this.txtCode.Location = new System.Drawing.Point(158, 109);
            this.txtCode.MaxLength = 32767;
            this.txtCode.Name = "txtCode";
            this.txtCode.Radius = 8;
            this.txtCode.ReadOnly = false;
            this.txtCode.Size = new System.Drawing.Size(134, 40);
            this.txtCode.TabIndex = 1;
            this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCode.WaterText = "请输入验证码";
            this.txtCode.WaterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            // 
            // txtPhone
            // 
            this.txtPhone.AutoSize = true;
            this.txtPhone.BackColor = System.Drawing.Color.Transparent;
            this.txtPhone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.txtPhone.IsPassword = false;
            this.txtPhone.Location = new System.Drawing.Point(158, 59);
            this.txtPhone.MaxLength = 32767;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Radius = 8;
            this.txtPhone.ReadOnly = false;
            this.txtPhone.Size = new System.Drawing.Size(238, 40);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPhone.WaterText = "请输入手机号";
            this.txtPhone.WaterTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            // 
            // btnCode
            // 
            this.btnCode.AutoSize = false;
            this.btnCode.BackColor = System.Drawing.Color.Transparent;
            this.btnCode.BorderColor = System.Drawing.Color.Transparent;
            this.btnCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCode.CustomTheme = null;
            this.btnCode.ForeColor = System.Drawing.Color.White;
            this.btnCode.ForeImage = null;
            this.btnCode.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnCode.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnCode.ForePathGetter = null;
            this.btnCode.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnCode.Image = null;
            this.btnCode.Location = new System.Drawing.Point(298, 113);
            this.btnCode.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(180)))), ((int)(((byte)(239)))));
            this.btnCode.Name = "btnCode";
            this.btnCode.RoundedRadius = 10;
            this.btnCode.Size = new System.Drawing.Size(98, 32);
            this.btnCode.SpaceBetweenPathAndText = 0;
            this.btnCode.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.radius_skin;
            this.btnCode.TabIndex = 2;
            this.btnCode.Text = "获取验证码";
            this.btnCode.TextColor = System.Drawing.Color.White;
            this.btnCode.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnCode.UseVisualStyleBackColor = false;
            this.btnCode.Click += new System.EventHandler(this.btnCode_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label2.Location = new System.Drawing.Point(67, 219);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 21);
            this.label2.TabIndex = 0;
            this.label2.Text = "确认密码：";
            // 
            // lbNew
            // 
            this.lbNew.AutoSize = true;
            this.lbNew.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbNew.Location = new System.Drawing.Point(99, 169);
            this.lbNew.Name = "lbNew";
            this.lbNew.Size = new System.Drawing.Size(58, 21);
            this.lbNew.TabIndex = 0;
            this.lbNew.Text = "密码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label1.Location = new System.Drawing.Point(83, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "验证码：";
            // 
            // lbOld
            // 
            this.lbOld.AutoSize = true;
            this.lbOld.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbOld.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbOld.Location = new System.Drawing.Point(83, 69);
            this.lbOld.Name = "lbOld";
            this.lbOld.Size = new System.Drawing.Size(74, 21);
            this.lbOld.TabIndex = 0;
            this.lbOld.Text = "手机号：";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DlgRegister
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(496, 470);
            this.Controls.Add(this.skinPanel2);
            this.Name = "DlgRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "注册";
            this.Title = "注册";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdatePwd_FormClosing);
            this.skinPanel2.ResumeLayout(false);
            this.skinPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private DRAVOFEN.UI.Custom.DravofenPanel skinPanel2;
        private System.Windows.Forms.Label lbOld;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbNew;
        private DRAVOFEN.UI.Custom.DravofenButton btnCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private UserControls.UcWaterTextBox txtPhone;
        private UserControls.UcWaterTextBox txtConfirmPwd;
        private UserControls.UcWaterTextBox txtPassword;
        private UserControls.UcWaterTextBox txtCode;
        private DRAVOFEN.UI.Custom.DravofenButton btnReg;
        private System.Windows.Forms.CheckBox cbAgree;
        private System.Windows.Forms.Label lbAgr;
        private System.Windows.Forms.Label lbError;
    }
}

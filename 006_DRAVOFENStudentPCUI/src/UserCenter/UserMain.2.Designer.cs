namespace DRAVOFEN.Student.PC.UI.UserCenter {
    partial class UserMain {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlMenuList = new System.Windows.Forms.Panel();
            this.ucAbout = new DRAVOFEN.Student.PC.UI.UserCenter.ucCenterMenu();
            this.ucClean = new DRAVOFEN.Student.PC.UI.UserCenter.ucCenterMenu();
            this.ucCenterMenu3 = new DRAVOFEN.Student.PC.UI.UserCenter.ucCenterMenu();
            this.ucUpdatePwd = new DRAVOFEN.Student.PC.UI.UserCenter.ucCenterMenu();
            this.ucMyInfo = new DRAVOFEN.Student.PC.UI.UserCenter.ucCenterMenu();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picHeadImage = new System.Windows.Forms.PictureBox();
            this.lbName = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlLeft.SuspendLayout();
            this.pnlMenuList.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlLeft.Controls.Add(this.pnlMenuList);
            this.pnlLeft.Controls.Add(this.panel2);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(218, 510);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlMenuList
            // 
            this.pnlMenuList.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenuList.Controls.Add(this.ucAbout);
            this.pnlMenuList.Controls.Add(this.ucClean);
            this.pnlMenuList.Controls.Add(this.ucCenterMenu3);
            this.pnlMenuList.Controls.Add(this.ucUpdatePwd);
            this.pnlMenuList.Controls.Add(this.ucMyInfo);
            this.pnlMenuList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenuList.Location = new System.Drawing.Point(0, 143);
            this.pnlMenuList.Name = "pnlMenuList";
            this.pnlMenuList.Size = new System.Drawing.Size(218, 367);
            this.pnlMenuList.TabIndex = 9;
            // 
            // ucAbout
            // 
            this.ucAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucAbout.IsSupportChoice = true;
            this.ucAbout.Location = new System.Drawing.Point(-2, 116);
            this.ucAbout.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_tkf_2x;
            this.ucAbout.MenuText = "关于";
            this.ucAbout.Name = "ucAbout";
            this.ucAbout.Size = new System.Drawing.Size(220, 42);
            this.ucAbout.TabIndex = 0;
            this.ucAbout.Menu_Click += new System.EventHandler(this.ucAbout_Click);
            // 
            // ucClean
            // 
            this.ucClean.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucClean.IsSupportChoice = false;
            this.ucClean.Location = new System.Drawing.Point(0, 78);
            this.ucClean.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_clear_2x;
            this.ucClean.MenuText = "清空缓存";
            this.ucClean.Name = "ucClean";
            this.ucClean.Size = new System.Drawing.Size(220, 42);
            this.ucClean.TabIndex = 0;
            this.ucClean.Menu_Click += new System.EventHandler(this.tbClean_Click);
            // 
            // ucCenterMenu3
            // 
            this.ucCenterMenu3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCenterMenu3.IsSupportChoice = true;
            this.ucCenterMenu3.Location = new System.Drawing.Point(3, 78);
            this.ucCenterMenu3.Menu_Logo = ((System.Drawing.Image)(resources.GetObject("ucCenterMenu3.Menu_Logo")));
            this.ucCenterMenu3.MenuText = "我的信息";
            this.ucCenterMenu3.Name = "ucCenterMenu3";
            this.ucCenterMenu3.Size = new System.Drawing.Size(220, 42);
            this.ucCenterMenu3.TabIndex = 0;
            // 
            // ucUpdatePwd
            // 
            this.ucUpdatePwd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucUpdatePwd.IsSupportChoice = true;
            this.ucUpdatePwd.Location = new System.Drawing.Point(0, 41);
            this.ucUpdatePwd.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_aqzx_2x;
            this.ucUpdatePwd.MenuText = "修改密码";
            this.ucUpdatePwd.Name = "ucUpdatePwd";
            this.ucUpdatePwd.Size = new System.Drawing.Size(220, 42);
            this.ucUpdatePwd.TabIndex = 0;
            this.ucUpdatePwd.Menu_Click += new System.EventHandler(this.tbUpdatePWD_Click);
            // 
            // ucMyInfo
            // 
            this.ucMyInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMyInfo.IsSupportChoice = true;
            this.ucMyInfo.Location = new System.Drawing.Point(0, 3);
            this.ucMyInfo.Menu_Logo = ((System.Drawing.Image)(resources.GetObject("ucMyInfo.Menu_Logo")));
            this.ucMyInfo.MenuText = "我的信息";
            this.ucMyInfo.Name = "ucMyInfo";
            this.ucMyInfo.Size = new System.Drawing.Size(220, 42);
            this.ucMyInfo.TabIndex = 0;
            this.ucMyInfo.Menu_Click += new System.EventHandler(this.ucMyInfo_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.picHeadImage);
            this.panel2.Controls.Add(this.lbName);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(218, 143);
            this.panel2.TabIndex = 10;
            // 
            // picHeadImage
            // 
            this.picHeadImage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.picHeadImage.ErrorImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Location = new System.Drawing.Point(80, 23);
            this.picHeadImage.Name = "picHeadImage";
            this.picHeadImage.Size = new System.Drawing.Size(61, 61);
            this.picHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeadImage.TabIndex = 8;
            this.picHeadImage.TabStop = false;
            // 
            // lbName
            // 
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(36, 87);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(147, 25);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "一一";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(218, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(629, 510);
            this.pnlContent.TabIndex = 1;
            // 
            // UserMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UserMain";
            this.Size = new System.Drawing.Size(847, 510);
            this.Load += new System.EventHandler(this.UserMain_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlMenuList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.PictureBox picHeadImage;
        private System.Windows.Forms.Panel pnlMenuList;
        private ucCenterMenu ucMyInfo;
        private ucCenterMenu ucClean;
        private ucCenterMenu ucCenterMenu3;
        private ucCenterMenu ucUpdatePwd;
        private ucCenterMenu ucAbout;
        private System.Windows.Forms.Panel panel2;
    }
}

namespace DRAVOFEN.Student.PC.UI
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lbCurUserName = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.skinBtnTask = new DRAVOFEN.UI.Custom.DravofenButton();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.ucVersion1 = new DRAVOFEN.Student.PC.UI.UserControls.UcVersion();
            this.picHeadImage = new System.Windows.Forms.PictureBox();
            this.sbDeviceTest = new DRAVOFEN.UI.Custom.DravofenButton();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.pnlTopRight = new System.Windows.Forms.FlowLayoutPanel();
            this.lb1 = new System.Windows.Forms.Label();
            this.sbFreeStudy = new DRAVOFEN.UI.Custom.DravofenButton();
            this.sbUserCenter = new DRAVOFEN.UI.Custom.DravofenButton();
            this.flPnlMenu = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.pnlFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.pnlTopRight.SuspendLayout();
            this.flPnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.Location = new System.Drawing.Point(30, 129);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(967, 562);
            this.pnlMain.TabIndex = 0;
            // 
            // lbCurUserName
            // 
            this.lbCurUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCurUserName.AutoSize = true;
            this.lbCurUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbCurUserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCurUserName.ForeColor = System.Drawing.Color.White;
            this.lbCurUserName.Location = new System.Drawing.Point(147, 0);
            this.lbCurUserName.Name = "lbCurUserName";
            this.lbCurUserName.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lbCurUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbCurUserName.Size = new System.Drawing.Size(47, 41);
            this.lbCurUserName.TabIndex = 1;
            this.lbCurUserName.Text = " 账号";
            // 
            // pbLogo
            // 
            this.pbLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbLogo.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.logo;
            this.pbLogo.Location = new System.Drawing.Point(30, 34);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(155, 47);
            this.pbLogo.TabIndex = 2;
            this.pbLogo.TabStop = false;
            // 
            // skinBtnTask
            // 
            this.skinBtnTask.AutoSize = false;
            this.skinBtnTask.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinBtnTask.BorderColor = System.Drawing.Color.Transparent;
            this.skinBtnTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinBtnTask.CustomTheme = null;
            this.skinBtnTask.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.skinBtnTask.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinBtnTask.ForeColor = System.Drawing.Color.White;
            this.skinBtnTask.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.zy_icon;
            this.skinBtnTask.ForeImageSize = new System.Drawing.Size(52, 52);
            this.skinBtnTask.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.skinBtnTask.ForePathGetter = null;
            this.skinBtnTask.ForePathSize = new System.Drawing.Size(0, 0);
            this.skinBtnTask.Image = null;
            this.skinBtnTask.Location = new System.Drawing.Point(0, 0);
            this.skinBtnTask.MainColor = System.Drawing.Color.Empty;
            this.skinBtnTask.Margin = new System.Windows.Forms.Padding(0);
            this.skinBtnTask.Name = "skinBtnTask";
            this.skinBtnTask.RoundedRadius = 0;
            this.skinBtnTask.Size = new System.Drawing.Size(112, 112);
            this.skinBtnTask.SpaceBetweenPathAndText = 3;
            this.skinBtnTask.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.v2;
            this.skinBtnTask.TabIndex = 5;
            this.skinBtnTask.Text = "作业";
            this.skinBtnTask.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.skinBtnTask.TextColor = System.Drawing.Color.White;
            this.skinBtnTask.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.skinBtnTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.skinBtnTask.UseCompatibleTextRendering = true;
            this.skinBtnTask.UseVisualStyleBackColor = false;
            this.skinBtnTask.Click += new System.EventHandler(this.skinBtnTask_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlFooter.Controls.Add(this.ucVersion1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(4, 694);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1016, 29);
            this.pnlFooter.TabIndex = 6;
            // 
            // picHeadImage
            // 
            this.picHeadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.picHeadImage.ErrorImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Location = new System.Drawing.Point(80, 3);
            this.picHeadImage.Name = "picHeadImage";
            this.picHeadImage.Size = new System.Drawing.Size(61, 61);
            this.picHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeadImage.TabIndex = 7;
            this.picHeadImage.TabStop = false;
            // 
            // sbDeviceTest
            // 
            this.sbDeviceTest.AutoSize = false;
            this.sbDeviceTest.BackColor = System.Drawing.Color.Transparent;
            this.sbDeviceTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbDeviceTest.BorderColor = System.Drawing.Color.Transparent;
            this.sbDeviceTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbDeviceTest.CustomTheme = null;
            this.sbDeviceTest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbDeviceTest.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbDeviceTest.ForeColor = System.Drawing.Color.White;
            this.sbDeviceTest.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.设备测试标;
            this.sbDeviceTest.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbDeviceTest.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.sbDeviceTest.ForePathGetter = null;
            this.sbDeviceTest.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbDeviceTest.Image = null;
            this.sbDeviceTest.Location = new System.Drawing.Point(224, 0);
            this.sbDeviceTest.MainColor = System.Drawing.Color.Empty;
            this.sbDeviceTest.Margin = new System.Windows.Forms.Padding(0);
            this.sbDeviceTest.Name = "sbDeviceTest";
            this.sbDeviceTest.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbDeviceTest.RoundedRadius = 0;
            this.sbDeviceTest.Size = new System.Drawing.Size(112, 112);
            this.sbDeviceTest.SpaceBetweenPathAndText = 3;
            this.sbDeviceTest.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.v2;
            this.sbDeviceTest.TabIndex = 5;
            this.sbDeviceTest.Text = "设备测试";
            this.sbDeviceTest.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbDeviceTest.TextColor = System.Drawing.Color.White;
            this.sbDeviceTest.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDeviceTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbDeviceTest.UseCompatibleTextRendering = true;
            this.sbDeviceTest.UseVisualStyleBackColor = false;
            this.sbDeviceTest.Click += new System.EventHandler(this.sbDeviceTest_Click);
            // 
            // picExit
            // 
            this.picExit.BackColor = System.Drawing.Color.Transparent;
            this.picExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picExit.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.退出;
            this.picExit.Location = new System.Drawing.Point(217, 0);
            this.picExit.Margin = new System.Windows.Forms.Padding(0);
            this.picExit.Name = "picExit";
            this.picExit.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.picExit.Size = new System.Drawing.Size(39, 42);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picExit.TabIndex = 8;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // pnlTopRight
            // 
            this.pnlTopRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTopRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlTopRight.Controls.Add(this.picExit);
            this.pnlTopRight.Controls.Add(this.lb1);
            this.pnlTopRight.Controls.Add(this.lbCurUserName);
            this.pnlTopRight.Controls.Add(this.picHeadImage);
            this.pnlTopRight.Location = new System.Drawing.Point(761, 31);
            this.pnlTopRight.Name = "pnlTopRight";
            this.pnlTopRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnlTopRight.Size = new System.Drawing.Size(256, 67);
            this.pnlTopRight.TabIndex = 9;
            // 
            // lb1
            // 
            this.lb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lb1.AutoSize = true;
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.ForeColor = System.Drawing.Color.White;
            this.lb1.Location = new System.Drawing.Point(200, 0);
            this.lb1.Name = "lb1";
            this.lb1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lb1.Size = new System.Drawing.Size(14, 41);
            this.lb1.TabIndex = 1;
            this.lb1.Text = "|";
            // 
            // sbFreeStudy
            // 
            this.sbFreeStudy.AutoSize = false;
            this.sbFreeStudy.BackColor = System.Drawing.Color.Transparent;
            this.sbFreeStudy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbFreeStudy.BorderColor = System.Drawing.Color.Transparent;
            this.sbFreeStudy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbFreeStudy.CustomTheme = null;
            this.sbFreeStudy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbFreeStudy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbFreeStudy.ForeColor = System.Drawing.Color.White;
            this.sbFreeStudy.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.zxxl_icon;
            this.sbFreeStudy.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbFreeStudy.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.sbFreeStudy.ForePathGetter = null;
            this.sbFreeStudy.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbFreeStudy.Image = null;
            this.sbFreeStudy.Location = new System.Drawing.Point(112, 0);
            this.sbFreeStudy.MainColor = System.Drawing.Color.Empty;
            this.sbFreeStudy.Margin = new System.Windows.Forms.Padding(0);
            this.sbFreeStudy.Name = "sbFreeStudy";
            this.sbFreeStudy.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbFreeStudy.RoundedRadius = 0;
            this.sbFreeStudy.Size = new System.Drawing.Size(112, 112);
            this.sbFreeStudy.SpaceBetweenPathAndText = 3;
            this.sbFreeStudy.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.v2;
            this.sbFreeStudy.TabIndex = 5;
            this.sbFreeStudy.Text = "自主学习";
            this.sbFreeStudy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbFreeStudy.TextColor = System.Drawing.Color.White;
            this.sbFreeStudy.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbFreeStudy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbFreeStudy.UseCompatibleTextRendering = true;
            this.sbFreeStudy.UseVisualStyleBackColor = false;
            this.sbFreeStudy.Click += new System.EventHandler(this.sbFreeStudy_Click);
            // 
            // sbUserCenter
            // 
            this.sbUserCenter.AutoSize = false;
            this.sbUserCenter.BackColor = System.Drawing.Color.Transparent;
            this.sbUserCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbUserCenter.BorderColor = System.Drawing.Color.Transparent;
            this.sbUserCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbUserCenter.CustomTheme = null;
            this.sbUserCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbUserCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbUserCenter.ForeColor = System.Drawing.Color.White;
            this.sbUserCenter.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.grzx_icon;
            this.sbUserCenter.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbUserCenter.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.sbUserCenter.ForePathGetter = null;
            this.sbUserCenter.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbUserCenter.Image = null;
            this.sbUserCenter.Location = new System.Drawing.Point(336, 0);
            this.sbUserCenter.MainColor = System.Drawing.Color.Empty;
            this.sbUserCenter.Margin = new System.Windows.Forms.Padding(0);
            this.sbUserCenter.Name = "sbUserCenter";
            this.sbUserCenter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbUserCenter.RoundedRadius = 10;
            this.sbUserCenter.Size = new System.Drawing.Size(112, 112);
            this.sbUserCenter.SpaceBetweenPathAndText = 3; 
            this.sbUserCenter.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.v2;
            this.sbUserCenter.TabIndex = 5;
            this.sbUserCenter.Text = "个人中心";
            this.sbUserCenter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbUserCenter.TextColor = System.Drawing.Color.White;
            this.sbUserCenter.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbUserCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbUserCenter.UseCompatibleTextRendering = true;
            this.sbUserCenter.UseVisualStyleBackColor = false;
            this.sbUserCenter.Click += new System.EventHandler(this.sbUserCenter_Click);
            // 
            // flPnlMenu
            //
            this.flPnlMenu.BackColor = System.Drawing.Color.Transparent;
            this.flPnlMenu.Controls.Add(this.skinBtnTask);
            this.flPnlMenu.Controls.Add(this.sbFreeStudy);
            this.flPnlMenu.Controls.Add(this.sbDeviceTest);            
            this.flPnlMenu.Controls.Add(this.sbUserCenter);
            this.flPnlMenu.Location = new System.Drawing.Point(225, 1);
            this.flPnlMenu.Name = "flPnlMenu";
            this.flPnlMenu.Size = new System.Drawing.Size(530, 112);
            this.flPnlMenu.TabIndex = 0;
            // 
            // ucVersion1
            // 
            this.ucVersion1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ucVersion1.AutoSize = true;
            this.ucVersion1.Location = new System.Drawing.Point(776, 3);
            this.ucVersion1.Name = "ucVersion1";
            this.ucVersion1.Size = new System.Drawing.Size(240, 22);
            this.ucVersion1.TabIndex = 0;
            this.ucVersion1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 245, 248);
            this.BackgroundImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.top;
            this.ClientSize = new System.Drawing.Size(1024, 727);
            this.CloseDownBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.CloseDownBack;
            this.CloseMouseBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.CloseMouseBack;
            this.CloseNormlBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.CloseNormlBack;
            this.Controls.Add(this.flPnlMenu);
            this.Controls.Add(this.pnlTopRight);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.pnlMain);
            this.EffectCaption = CCWin.TitleType.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaxDownBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MaxDownBack;
            this.MaxMouseBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MaxMouseBack;
            this.MaxNormlBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MaxNormlBack;
            this.MiniDownBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MiniDownBack;
            this.MiniMouseBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MiniMouseBack;
            this.MiniNormlBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.MiniNormlBack;
            this.Name = "MainForm";
            this.RestoreDownBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.RestoreDownBack;
            this.RestoreMouseBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.RestoreMouseBack;
            this.RestoreNormlBack = global::DRAVOFEN.Student.PC.UI.Properties.Resources.RestoreNormlBack;
            this.ShowDrawIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "爱老师智能学习平台";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.pnlTopRight.ResumeLayout(false);
            this.pnlTopRight.PerformLayout();
            this.flPnlMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Label lbCurUserName;
        private System.Windows.Forms.PictureBox pbLogo;
        private DRAVOFEN.UI.Custom.DravofenButton skinBtnTask;
        private System.Windows.Forms.Panel pnlFooter;
        private UserControls.UcVersion ucVersion1;        
        private System.Windows.Forms.PictureBox picHeadImage;
        private DRAVOFEN.UI.Custom.DravofenButton sbDeviceTest;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.FlowLayoutPanel pnlTopRight;
        private System.Windows.Forms.Label lb1;
        private DRAVOFEN.UI.Custom.DravofenButton sbFreeStudy;
        public DRAVOFEN.UI.Custom.DravofenButton sbUserCenter;
        private System.Windows.Forms.FlowLayoutPanel flPnlMenu;
    }
}

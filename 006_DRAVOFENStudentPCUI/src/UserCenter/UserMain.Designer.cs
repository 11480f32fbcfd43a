using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.UserControls;
namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    partial class UserMain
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMain));
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlMenuList = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMyInfo = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.ucClass = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.ucStudyLog = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.ucVIP = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.ucCustomer = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.ucAbout = new DRAVOFEN.Student.PC.UI.UserControls.UcCenterMenu();
            this.panel2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.picVip = new System.Windows.Forms.PictureBox();
            this.picHeadImage = new System.Windows.Forms.PictureBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlTop = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbNavigation = new System.Windows.Forms.Label();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft.SuspendLayout();
            this.pnlMenuList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.pnlRight.SuspendLayout();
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
            this.pnlLeft.Size = new System.Drawing.Size(223, 510);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlMenuList
            // 
            this.pnlMenuList.BackColor = System.Drawing.Color.Transparent;
            this.pnlMenuList.Controls.Add(this.ucMyInfo);
            this.pnlMenuList.Controls.Add(this.ucClass);
            this.pnlMenuList.Controls.Add(this.ucStudyLog);
            this.pnlMenuList.Controls.Add(this.ucVIP);
            this.pnlMenuList.Controls.Add(this.ucCustomer);
            this.pnlMenuList.Controls.Add(this.ucAbout);
            this.pnlMenuList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMenuList.Location = new System.Drawing.Point(0, 143);
            this.pnlMenuList.Name = "pnlMenuList";
            this.pnlMenuList.Size = new System.Drawing.Size(223, 367);
            this.pnlMenuList.TabIndex = 9;
            // 
            // ucMyInfo
            // 
            this.ucMyInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucMyInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMyInfo.IsSupportChoice = true;
            this.ucMyInfo.Location = new System.Drawing.Point(3, 3);
            this.ucMyInfo.Menu_Logo = ((System.Drawing.Image)(resources.GetObject("ucMyInfo.Menu_Logo")));
            this.ucMyInfo.MenuText = "个人信息";
            this.ucMyInfo.Name = "ucMyInfo";
            this.ucMyInfo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucMyInfo.Size = new System.Drawing.Size(215, 38);
            this.ucMyInfo.TabIndex = 0;
            this.ucMyInfo.Menu_Click += new System.EventHandler(this.ucMyInfo_Click);
            // 
            // ucClass
            // 
            this.ucClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucClass.IsSupportChoice = true;
            this.ucClass.Location = new System.Drawing.Point(3, 47);
            this.ucClass.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_wjrbj_2x;
            this.ucClass.MenuText = "我的班级";
            this.ucClass.Name = "ucClass";
            this.ucClass.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucClass.Size = new System.Drawing.Size(215, 38);
            this.ucClass.TabIndex = 1;
            this.ucClass.Menu_Click += new System.EventHandler(this.ucClass_Menu_Click);
            // 
            // ucStudyLog
            // 
            this.ucStudyLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucStudyLog.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucStudyLog.IsSupportChoice = true;
            this.ucStudyLog.Location = new System.Drawing.Point(3, 91);
            this.ucStudyLog.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_xxzx_2x;
            this.ucStudyLog.MenuText = "作业记录";
            this.ucStudyLog.Name = "ucStudyLog";
            this.ucStudyLog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucStudyLog.Size = new System.Drawing.Size(215, 38);
            this.ucStudyLog.TabIndex = 3;
            this.ucStudyLog.Visible = false;
            this.ucStudyLog.Menu_Click += new System.EventHandler(this.ucStudyLog_Menu_Click);
            // 
            // ucVIP
            // 
            this.ucVIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucVIP.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucVIP.IsSupportChoice = true;
            this.ucVIP.Location = new System.Drawing.Point(3, 135);
            this.ucVIP.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_member_2x;
            this.ucVIP.MenuText = "会员中心";
            this.ucVIP.Name = "ucVIP";
            this.ucVIP.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucVIP.Size = new System.Drawing.Size(215, 38);
            this.ucVIP.TabIndex = 2;
            this.ucVIP.Menu_Click += new System.EventHandler(this.ucVIP_Menu_Click);
            // 
            // ucCustomer
            // 
            this.ucCustomer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucCustomer.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCustomer.IsSupportChoice = true;
            this.ucCustomer.Location = new System.Drawing.Point(3, 179);
            this.ucCustomer.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_tkf_2x;
            this.ucCustomer.MenuText = "客服中心";
            this.ucCustomer.Name = "ucCustomer";
            this.ucCustomer.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucCustomer.Size = new System.Drawing.Size(215, 38);
            this.ucCustomer.TabIndex = 0;
            this.ucCustomer.Menu_Click += new System.EventHandler(this.ucCustomer_Menu_Click);
            // 
            // ucAbout
            // 
            this.ucAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucAbout.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucAbout.IsSupportChoice = true;
            this.ucAbout.Location = new System.Drawing.Point(3, 223);
            this.ucAbout.Menu_Logo = global::DRAVOFEN.Student.PC.UI.Properties.Resources.my_icon_sz_2x;
            this.ucAbout.MenuText = "设置";
            this.ucAbout.Name = "ucAbout";
            this.ucAbout.Padding = new System.Windows.Forms.Padding(5, 0, 5, 3);
            this.ucAbout.Size = new System.Drawing.Size(215, 38);
            this.ucAbout.TabIndex = 0;
            this.ucAbout.Menu_Click += new System.EventHandler(this.ucAbout_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.flowLayoutPanel1);
            this.panel2.Controls.Add(this.picHeadImage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(223, 143);
            this.panel2.TabIndex = 10;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.lbName);
            this.flowLayoutPanel1.Controls.Add(this.picVip);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 101);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(217, 37);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // lbName
            // 
            this.lbName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(0, 0);
            this.lbName.Margin = new System.Windows.Forms.Padding(0);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(50, 25);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "一一";
            this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picVip
            // 
            this.picVip.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.vip;
            this.picVip.Location = new System.Drawing.Point(50, 0);
            this.picVip.Margin = new System.Windows.Forms.Padding(0);
            this.picVip.Name = "picVip";
            this.picVip.Size = new System.Drawing.Size(22, 22);
            this.picVip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVip.TabIndex = 10;
            this.picVip.TabStop = false;
            // 
            // picHeadImage
            // 
            this.picHeadImage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.picHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.picHeadImage.ErrorImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.默认头像;
            this.picHeadImage.Location = new System.Drawing.Point(80, 23);
            this.picHeadImage.Name = "picHeadImage";
            this.picHeadImage.Size = new System.Drawing.Size(76, 76);
            this.picHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeadImage.TabIndex = 8;
            this.picHeadImage.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 50);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(50, 40, 50, 0);
            this.pnlContent.Size = new System.Drawing.Size(624, 460);
            this.pnlContent.TabIndex = 1;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.White;
            this.pnlTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.pnlTop.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlTop.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlTop.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Controls.Add(this.lbNavigation);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Radius = 0;
            this.pnlTop.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlTop.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlTop.Size = new System.Drawing.Size(624, 50);
            this.pnlTop.TabIndex = 10;
            // 
            // lbNavigation
            // 
            this.lbNavigation.AutoSize = true;
            this.lbNavigation.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNavigation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbNavigation.Location = new System.Drawing.Point(20, 20);
            this.lbNavigation.Name = "lbNavigation";
            this.lbNavigation.Size = new System.Drawing.Size(88, 25);
            this.lbNavigation.TabIndex = 4;
            this.lbNavigation.Text = "我的信息";
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.pnlContent);
            this.pnlRight.Controls.Add(this.pnlTop);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(223, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(624, 510);
            this.pnlRight.TabIndex = 11;
            // 
            // UserMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Name = "UserMain";
            this.Size = new System.Drawing.Size(847, 510);
            this.pnlLeft.ResumeLayout(false);
            this.pnlMenuList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.PictureBox picHeadImage;
        private System.Windows.Forms.FlowLayoutPanel pnlMenuList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlContent;
        public UcCenterMenu ucMyInfo;
        private UcCenterMenu ucCustomer;
        public UcCenterMenu ucAbout;
        private UcCenterMenu ucClass;
        public UcCenterMenu ucVIP;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlTop;
        private System.Windows.Forms.Label lbNavigation;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.PictureBox picVip;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        public UcCenterMenu ucStudyLog;


    }
}

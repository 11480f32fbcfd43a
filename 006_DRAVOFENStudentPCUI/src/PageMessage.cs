/*
 * Reusable message view showing a picture above a main text line and a secondary text line. The
 * Image, Msg and Msg2 properties set these three parts.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DRAVOFEN.Student.PC.UI.Pages;

namespace DRAVOFEN.Student.PC.UI
{
    public class PageMessage : View2
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox pic;
        private Label lblMsg;
        private Label lblMsg2;

        #region 构造函数
        public PageMessage() {
            InitializeComponent();
        }
        #endregion

        #region 属性
        public Image Image
        {
            get
            {
                return pic.Image;
            }
            set
            {
                pic.Image = value;
                // The picture box auto-sizes to the new image, so it is re-centred horizontally on
                // the current width and keeps its top. For example, a width of 648 and an image
                // width of 181 give x = 233.
                pic.Location = new Point((this.Width-pic.Width)/2, pic.Location.Y);
            }
        }
        public String Msg
        {
            get { return lblMsg.Text; }
            set { lblMsg.Text = value; }
        }
        public String Msg2
        {
            get { return lblMsg2.Text; }
            set { lblMsg2.Text = value; }
        }
        #endregion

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
            this.pic = new PictureBox();
            this.lblMsg = new Label();
            this.lblMsg2 = new Label();
            this.SuspendLayout();
            // 
            // pic
            // 
            this.pic.Anchor = AnchorStyles.None;
            this.pic.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.等待登录图;
            this.pic.Location = new Point(234, 80);
            this.pic.Name = "pic";
            this.pic.Size = new Size(181, 156);
            this.pic.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pic.TabIndex = 0;
            this.pic.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = AnchorStyles.None;
            this.lblMsg.Font = new Font("微软雅黑", 14.5F);
            this.lblMsg.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblMsg.Location = new Point(51, 260);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(550, 23);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "下载试卷成功，考试准备就绪";
            this.lblMsg.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblMsg2
            // 
            this.lblMsg2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblMsg2.Font = new Font("微软雅黑", 16F);
            this.lblMsg2.ForeColor = Color.FromArgb(153, 153, 153);
            this.lblMsg2.Location = new Point(51, 339);
            this.lblMsg2.Name = "lblMsg2";
            this.lblMsg2.Size = new Size(545, 85);
            this.lblMsg2.TabIndex = 2;
            this.lblMsg2.Text = "  请勿乱动耳机、键盘、鼠标等设备，安静等待考试！";
            this.lblMsg2.TextAlign = ContentAlignment.TopCenter;
            // 
            // PageMessage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lblMsg2);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.pic);
            this.Name = "PageMessage";
            this.Size = new Size(648, 485);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

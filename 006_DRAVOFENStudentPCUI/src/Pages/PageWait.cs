/*
 * A waiting page that shows a picture above a centred message label. The label's text is set when
 * the page is built, and SetMsg replaces it later. frmPracticeMain lays this page over its own
 * content while papers load.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Properties;

namespace DRAVOFEN.Student.PC.UI.Pages
{
    public class PageWait : View2
    {
        private CCWin.SkinControl.SkinPictureBox skinPictureBox1;
        private CCWin.SkinControl.SkinLabel lblMsg;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PageWait()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the label text changes, and the picture stays as it is. Call this on the UI thread,
        /// because it writes to a control.
        /// </summary>
        public void SetMsg(string msg)
        {
            this.lblMsg.Text = msg;
        }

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

        private void InitializeComponent()
        {
            this.lblMsg = new CCWin.SkinControl.SkinLabel();
            this.skinPictureBox1 = new CCWin.SkinControl.SkinPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.lblMsg.BackColor = Color.Transparent;
            this.lblMsg.BorderColor = Color.Transparent;
            this.lblMsg.Font = new Font("微软雅黑", 20F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMsg.ForeColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblMsg.Location = new Point(43, 317);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(505, 41);
            this.lblMsg.TabIndex = 1;
            this.lblMsg.Text = "正在加载，请稍候...";
            this.lblMsg.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // skinPictureBox1
            // 
            this.skinPictureBox1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.skinPictureBox1.BackColor = Color.Transparent;
            this.skinPictureBox1.Image = Resources.submiting;
            this.skinPictureBox1.Location = new Point(139, 116);
            this.skinPictureBox1.Name = "skinPictureBox1";
            this.skinPictureBox1.Size = new Size(326, 198);
            this.skinPictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.skinPictureBox1.TabIndex = 0;
            this.skinPictureBox1.TabStop = false;
            // 
            // PageWait
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.skinPictureBox1);
            this.Name = "PageWait";
            this.Padding = new Padding(40);
            this.Size = new Size(588, 475);
            ((System.ComponentModel.ISupportInitialize)(this.skinPictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

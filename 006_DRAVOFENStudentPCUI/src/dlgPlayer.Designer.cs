using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.UI.Components;

namespace DRAVOFEN.Student.PC.UI
{
    partial class dlgPlayer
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlParent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlBottom = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnPause = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.btnStop = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.btnPlay = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.pnlParent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlParent
            // 
            this.pnlParent.BorderColor = System.Drawing.Color.Empty;
            this.pnlParent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlParent.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlParent.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlParent.Controls.Add(this.pnlContent);
            this.pnlParent.Controls.Add(this.pnlBottom);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(6, 34);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Radius = 0;
            this.pnlParent.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlParent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlParent.Size = new System.Drawing.Size(669, 465);
            this.pnlParent.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.pnlContent.BorderColor = System.Drawing.Color.Empty;
            this.pnlContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlContent.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlContent.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlContent.Radius = 0;
            this.pnlContent.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlContent.Size = new System.Drawing.Size(669, 418);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor =  System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.pnlBottom.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pnlBottom.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.pnlBottom.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlBottom.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.pnlBottom.Controls.Add(this.btnPause);
            this.pnlBottom.Controls.Add(this.btnStop);
            this.pnlBottom.Controls.Add(this.btnPlay);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.ForeColor = System.Drawing.Color.White;
            this.pnlBottom.Location = new System.Drawing.Point(0, 418);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Radius = 0;
            this.pnlBottom.RadiusBackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlBottom.Size = new System.Drawing.Size(669, 47);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnPause
            // 
            this.btnPause.BorderColor = System.Drawing.Color.Empty;
            this.btnPause.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.btnPause.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.btnPause.BorderWidth = new System.Windows.Forms.Padding(0);
            this.btnPause.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPause.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.pause;
            this.btnPause.Location = new System.Drawing.Point(72, 7);
            this.btnPause.Name = "btnPause";
            this.btnPause.Radius = 0;
            this.btnPause.RadiusBackColor = System.Drawing.Color.Empty;
            this.btnPause.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.btnPause.Size = new System.Drawing.Size(34, 34);
            this.btnPause.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPause.TabIndex = 2;
            this.btnPause.TabStop = false;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnStop
            // 
            this.btnStop.BorderColor = System.Drawing.Color.Empty;
            this.btnStop.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.btnStop.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.btnStop.BorderWidth = new System.Windows.Forms.Padding(0);
            this.btnStop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStop.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.stop;
            this.btnStop.Location = new System.Drawing.Point(122, 7);
            this.btnStop.Name = "btnStop";
            this.btnStop.Radius = 0;
            this.btnStop.RadiusBackColor = System.Drawing.Color.Empty;
            this.btnStop.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.btnStop.Size = new System.Drawing.Size(34, 34);
            this.btnStop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStop.TabIndex = 1;
            this.btnStop.TabStop = false;
            this.btnStop.Visible = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BorderColor = System.Drawing.Color.Empty;
            this.btnPlay.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.btnPlay.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.btnPlay.BorderWidth = new System.Windows.Forms.Padding(0);
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play;
            this.btnPlay.Location = new System.Drawing.Point(21, 7);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Radius = 0;
            this.btnPlay.RadiusBackColor = System.Drawing.Color.Empty;
            this.btnPlay.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.btnPlay.Size = new System.Drawing.Size(34, 34);
            this.btnPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPlay.TabIndex = 0;
            this.btnPlay.TabStop = false;
            this.btnPlay.Click += new System.EventHandler(this.dravofenPictureBox1_Click);
            // 
            // dlgPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(681, 505);
            this.Controls.Add(this.pnlParent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconLeftMargin = 0;
            this.IconSize = new System.Drawing.Size(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgPlayer";
            this.ShadowColor = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(37)))), ((int)(((byte)(38)))));
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "播放";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.dlgPlayer_FormClosed);
            this.Load += new System.EventHandler(this.dlgPlayer_Load);
            this.pnlParent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPause)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenPanel pnlParent;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlBottom;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlContent;
        private DRAVOFEN.UI.Custom.DravofenPictureBox btnPlay;
        private DRAVOFEN.UI.Custom.DravofenPictureBox btnStop;
        private DRAVOFEN.UI.Custom.DravofenPictureBox btnPause;
    }
}

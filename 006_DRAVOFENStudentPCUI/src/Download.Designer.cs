namespace DRAVOFEN.Student.PC.UI
{
    partial class Download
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
            this.layeredTrackBar1 = new Gdu.WinFormUI.GMProgressBar();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // layeredTrackBar1
            // 
            this.layeredTrackBar1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layeredTrackBar1.Location = new System.Drawing.Point(14, 13);
            this.layeredTrackBar1.Name = "layeredTrackBar1";
            this.layeredTrackBar1.ShowPercentageText = false;
            this.layeredTrackBar1.Size = new System.Drawing.Size(257, 22);
            this.layeredTrackBar1.TabIndex = 3;
            this.layeredTrackBar1.TabStop = false;
            this.layeredTrackBar1.XTheme = null;
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(196, 48);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(81, 12);
            this.lblSpeed.TabIndex = 5;
            this.lblSpeed.Text = "1MB/S";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(12, 48);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(29, 12);
            this.lblProgress.TabIndex = 6;
            this.lblProgress.Text = "100%";
            // 
            // Download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.layeredTrackBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Download";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "正在下载……";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Download_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Download_FormClosed);
            this.Load += new System.EventHandler(this.Download_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Gdu.WinFormUI.GMProgressBar layeredTrackBar1;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.Label lblProgress;
    }
}

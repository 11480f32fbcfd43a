namespace DRAVOFEN.Student.PC.UI
{
    partial class PageDownloadPaper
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
            this.label5 = new System.Windows.Forms.Label();
            this.dravofenProgressBar = new DRAVOFEN.UI.Custom.DravofenProgressBar();
            this.lblProgress = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 13.5F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label5.Location = new System.Drawing.Point(24, 172);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 24);
            this.label5.TabIndex = 7;
            this.label5.Text = "试卷下载中...";
            // 
            // dravofenProgressBar
            // 
            this.dravofenProgressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dravofenProgressBar.BarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dravofenProgressBar.BarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(170)))), ((int)(((byte)(236)))));
            this.dravofenProgressBar.Location = new System.Drawing.Point(24, 210);
            this.dravofenProgressBar.Name = "dravofenProgressBar";
            this.dravofenProgressBar.Size = new System.Drawing.Size(400, 29);
            this.dravofenProgressBar.TabIndex = 10;
            this.dravofenProgressBar.Value = 0F;
            // 
            // lblProgress
            // 
            this.lblProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblProgress.AutoSize = true;
            this.lblProgress.Font = new System.Drawing.Font("微软雅黑", 13.5F);
            this.lblProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(189)))), ((int)(((byte)(239)))));
            this.lblProgress.Location = new System.Drawing.Point(430, 215);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(37, 24);
            this.lblProgress.TabIndex = 11;
            this.lblProgress.Text = "0%";
            // 
            // PageDownloadPaper
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.dravofenProgressBar);
            this.Controls.Add(this.label5);
            this.MinimumSize = new System.Drawing.Size(500, 150);
            this.Name = "PageDownloadPaper";
            this.Size = new System.Drawing.Size(500, 500);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label5;
        private DRAVOFEN.UI.Custom.DravofenProgressBar dravofenProgressBar;
        private System.Windows.Forms.Label lblProgress;
    }
}

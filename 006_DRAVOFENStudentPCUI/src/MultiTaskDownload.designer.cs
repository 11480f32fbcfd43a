using System.ComponentModel;
using System.Windows.Forms;
namespace DRAVOFEN.Student.PC.UI
{
    partial class MultiTaskDownload
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.lblProgress = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.layeredTrackBar1 = new Gdu.WinFormUI.GMProgressBar();
            this.SuspendLayout();
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(10, 53);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(29, 12);
            this.lblProgress.TabIndex = 9;
            this.lblProgress.Text = "100%";
            // 
            // lblSpeed
            // 
            this.lblSpeed.Location = new System.Drawing.Point(194, 53);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(81, 12);
            this.lblSpeed.TabIndex = 8;
            this.lblSpeed.Text = "1MB/S";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // layeredTrackBar1
            // 
            this.layeredTrackBar1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.layeredTrackBar1.Location = new System.Drawing.Point(12, 18);
            this.layeredTrackBar1.Name = "layeredTrackBar1";
            this.layeredTrackBar1.ShowPercentageText = false;
            this.layeredTrackBar1.Size = new System.Drawing.Size(257, 22);
            this.layeredTrackBar1.TabIndex = 7;
            this.layeredTrackBar1.TabStop = false;
            this.layeredTrackBar1.XTheme = null;
            // 
            // MultiTaskDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 82);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.layeredTrackBar1);
            this.Name = "MultiTaskDownload";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "正在下载……";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultiTaskDownload_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MultiTaskDownload_FormClosed);
            this.Load += new System.EventHandler(this.MultiTaskDownload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private Label lblProgress;
        private Label lblSpeed;
        private Gdu.WinFormUI.GMProgressBar layeredTrackBar1;
        #endregion
    }
}

using Gdu.WinFormUI;
using System;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcProgressPanel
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
            this.components = new System.ComponentModel.Container();
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.dravofenProgressBar = new DRAVOFEN.UI.Custom.DravofenProgressBar();
            this.lblTime = new System.Windows.Forms.Label();
            this.picStatus = new System.Windows.Forms.PictureBox();
            this.dravofenPnlWaveform = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.timerMeter = new System.Windows.Forms.Timer(this.components);
            this.dravofenPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.dravofenProgressBar);
            this.dravofenPanel3.Controls.Add(this.lblTime);
            this.dravofenPanel3.Controls.Add(this.picStatus);
            this.dravofenPanel3.Controls.Add(this.dravofenPnlWaveform);
            this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Radius = 34;
            this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.Round;
            this.dravofenPanel3.Size = new System.Drawing.Size(370, 34);
            this.dravofenPanel3.TabIndex = 1;
            // 
            // dravofenProgressBar
            // 
            this.dravofenProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dravofenProgressBar.BarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(202)))), ((int)(((byte)(202)))));
            this.dravofenProgressBar.BarForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(128)))), ((int)(((byte)(228)))));
            this.dravofenProgressBar.Location = new System.Drawing.Point(46, 15);
            this.dravofenProgressBar.Name = "dravofenProgressBar";
            this.dravofenProgressBar.Size = new System.Drawing.Size(211, 4);
            this.dravofenProgressBar.TabIndex = 4;
            this.dravofenProgressBar.Value = 0F;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTime.Location = new System.Drawing.Point(263, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(93, 20);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "00:00 / 00:00";
            // 
            // picStatus
            // 
            this.picStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.picStatus.BackColor = System.Drawing.Color.Transparent;
            this.picStatus.Location = new System.Drawing.Point(19, 8);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new System.Drawing.Size(20, 18);
            this.picStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 2;
            this.picStatus.TabStop = false;
            // 
            // dravofenPnlWaveform
            // 
            this.dravofenPnlWaveform.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dravofenPnlWaveform.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dravofenPnlWaveform.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPnlWaveform.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPnlWaveform.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPnlWaveform.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPnlWaveform.Location = new System.Drawing.Point(46, 3);
            this.dravofenPnlWaveform.Name = "dravofenPnlWaveform";
            this.dravofenPnlWaveform.Radius = 0;
            this.dravofenPnlWaveform.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPnlWaveform.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPnlWaveform.Size = new System.Drawing.Size(211, 28);
            this.dravofenPnlWaveform.TabIndex = 5;
            this.dravofenPnlWaveform.Paint += new System.Windows.Forms.PaintEventHandler(this.dravofenPnlWaveform_Paint);
            // 
            // timerMeter
            // 
            this.timerMeter.Tick += new System.EventHandler(this.timerMeter_Tick);
            // 
            // UcProgressPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dravofenPanel3);
            this.Name = "UcProgressPanel";
            this.Size = new System.Drawing.Size(370, 34);
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenProgressBar dravofenProgressBar;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.PictureBox picStatus;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPnlWaveform;
        private System.Windows.Forms.Timer timerMeter;


    }
}

#pragma warning disable 1591

namespace DRAVOFEN.Student.PC.UI.UserControls {
    
    
    /// <summary>
    /// UcProgressPanel
    /// </summary>
    public partial class UcProgressPanel : global::System.Windows.Forms.UserControl {
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this.dravofenPanel3 = new global::DRAVOFEN.UI.Custom.DravofenPanel();
            this.dravofenProgressBar = new global::DRAVOFEN.UI.Custom.DravofenProgressBar();
            this.lblTime = new global::System.Windows.Forms.Label();
            this.picStatus = new global::System.Windows.Forms.PictureBox();
            this.dravofenPnlWaveform = new global::DRAVOFEN.UI.Custom.DravofenPanel();
            this.timerMeter = new global::System.Windows.Forms.Timer(components);
            this.dravofenPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.picStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.BorderColor = global::System.Drawing.Color.FromArgb(220, 239, 255);
            this.dravofenPanel3.BorderLineStyle = global::System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = global::Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel3.BorderWidth = new global::System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.dravofenProgressBar);
            this.dravofenPanel3.Controls.Add(this.lblTime);
            this.dravofenPanel3.Controls.Add(this.picStatus);
            this.dravofenPanel3.Controls.Add(this.dravofenPnlWaveform);
            this.dravofenPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new global::System.Drawing.Point(0, 0);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Radius = 34;
            this.dravofenPanel3.RadiusBackColor = global::System.Drawing.Color.FromArgb(220, 239, 255);
            this.dravofenPanel3.RoundStyle = global::Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel3.Size = new global::System.Drawing.Size(370, 34);
            this.dravofenPanel3.TabIndex = 1;
            // 
            // dravofenProgressBar
            // 
            this.dravofenProgressBar.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dravofenProgressBar.BarBackColor = global::System.Drawing.Color.FromArgb(202, 202, 202);
            this.dravofenProgressBar.BarForeColor = global::System.Drawing.Color.FromArgb(5, 128, 228);
            this.dravofenProgressBar.Location = new global::System.Drawing.Point(46, 15);
            this.dravofenProgressBar.Name = "dravofenProgressBar";
            this.dravofenProgressBar.Size = new global::System.Drawing.Size(211, 4);
            this.dravofenProgressBar.TabIndex = 4;
            this.dravofenProgressBar.Value = 0F;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = global::System.Drawing.Color.FromArgb(220, 239, 255);
            this.lblTime.Font = new global::System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTime.Location = new global::System.Drawing.Point(263, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new global::System.Drawing.Size(93, 20);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "00:00 / 00:00";
            // 
            // picStatus
            // 
            this.picStatus.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.picStatus.BackColor = global::System.Drawing.Color.Transparent;
            this.picStatus.Location = new global::System.Drawing.Point(19, 8);
            this.picStatus.Name = "picStatus";
            this.picStatus.Size = new global::System.Drawing.Size(20, 18);
            this.picStatus.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStatus.TabIndex = 2;
            this.picStatus.TabStop = false;
            // 
            // dravofenPnlWaveform
            // 
            this.dravofenPnlWaveform.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.dravofenPnlWaveform.BackColor = global::System.Drawing.Color.FromArgb(220, 239, 255);
            this.dravofenPnlWaveform.BorderColor = global::System.Drawing.Color.Empty;
            this.dravofenPnlWaveform.BorderLineStyle = global::System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPnlWaveform.BorderType = global::Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPnlWaveform.BorderWidth = new global::System.Windows.Forms.Padding(0);
            this.dravofenPnlWaveform.Location = new global::System.Drawing.Point(46, 3);
            this.dravofenPnlWaveform.Name = "dravofenPnlWaveform";
            this.dravofenPnlWaveform.Radius = 0;
            this.dravofenPnlWaveform.RadiusBackColor = global::System.Drawing.Color.Empty;
            this.dravofenPnlWaveform.RoundStyle = global::Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPnlWaveform.Size = new global::System.Drawing.Size(211, 28);
            this.dravofenPnlWaveform.TabIndex = 5;
            this.dravofenPnlWaveform.Paint += new global::System.Windows.Forms.PaintEventHandler(this.dravofenPnlWaveform_Paint);
            // 
            // timerMeter
            // 
            this.timerMeter.Tick += new global::System.EventHandler(this.timerMeter_Tick);
            // 
            // UcProgressPanel
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dravofenPanel3);
            this.Name = "UcProgressPanel";
            this.Size = new global::System.Drawing.Size(370, 34);
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel3.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.picStatus)).EndInit();
            this.ResumeLayout(false);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private global::DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private global::DRAVOFEN.UI.Custom.DravofenProgressBar dravofenProgressBar;
        private global::System.Windows.Forms.Label lblTime;
        private global::System.Windows.Forms.PictureBox picStatus;
        private global::DRAVOFEN.UI.Custom.DravofenPanel dravofenPnlWaveform;
        private global::System.Windows.Forms.Timer timerMeter;
        #endregion
    }
}
#pragma warning restore 1591

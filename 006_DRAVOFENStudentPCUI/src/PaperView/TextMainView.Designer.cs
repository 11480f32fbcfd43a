namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class TextMainView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tpnlContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnl = new System.Windows.Forms.TableLayoutPanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.ucProgressStatus = new DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus();
            this.btnLast = new System.Windows.Forms.LinkLabel();
            this.btnNext = new DRAVOFEN.UI.Custom.DravofenButton();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnPlay = new System.Windows.Forms.PictureBox();
            this.btnRecord = new System.Windows.Forms.PictureBox();
            this.btnScore = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lbTip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timerPolling = new System.Windows.Forms.Timer(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.tpnlContent.SuspendLayout();
            this.pnl.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(714, 310);
            this.tableLayoutPanel1.TabIndex = 14;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlTop.Controls.Add(this.lbTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(814, 52);
            this.pnlTop.TabIndex = 12;
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lbTitle.Location = new System.Drawing.Point(3, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(74, 21);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "作业名称";
            // 
            // pnlContent
            // 
            this.pnlContent.AutoSize = true;
            this.pnlContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlContent.BorderColor = System.Drawing.Color.Empty;
            this.pnlContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlContent.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlContent.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlContent.Controls.Add(this.tpnlContent);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(50, 10);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Radius = 15;
            this.pnlContent.RadiusBackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlContent.Size = new System.Drawing.Size(714, 390);
            this.pnlContent.TabIndex = 15;
            // 
            // tpnlContent
            // 
            this.tpnlContent.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.tpnlContent.ColumnCount = 1;
            this.tpnlContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpnlContent.Controls.Add(this.pnl, 0, 2);
            this.tpnlContent.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tpnlContent.Controls.Add(this.pnlButton, 0, 1);
            this.tpnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpnlContent.Location = new System.Drawing.Point(0, 0);
            this.tpnlContent.Name = "tpnlContent";
            this.tpnlContent.RowCount = 3;
            this.tpnlContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tpnlContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tpnlContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.tpnlContent.Size = new System.Drawing.Size(714, 390);
            this.tpnlContent.TabIndex = 16;
            // 
            // pnl
            // 
            this.pnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnl.Controls.Add(this.pnlBottom, 0, 0);
            this.pnl.Controls.Add(this.pnlProgress, 0, 1);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 410);
            this.pnl.Margin = new System.Windows.Forms.Padding(0);
            this.pnl.Name = "pnl";
            this.pnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.pnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.pnl.Size = new System.Drawing.Size(714, 69);
            this.pnl.TabIndex = 16;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.ucProgressStatus);
            this.pnlBottom.Controls.Add(this.btnLast);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.Location = new System.Drawing.Point(0, 0);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(714, 41);
            this.pnlBottom.TabIndex = 18;
            // 
            // ucProgressStatus
            // 
            this.ucProgressStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucProgressStatus.Location = new System.Drawing.Point(114, 1);
            this.ucProgressStatus.Name = "ucProgressStatus";
            this.ucProgressStatus.Size = new System.Drawing.Size(489, 42);
            this.ucProgressStatus.SkipType = default(DRAVOFEN.Student.PC.Core.ProgressSkipType);
            this.ucProgressStatus.StatusText = "261-110";
            this.ucProgressStatus.TabIndex = 1;
            // 
            // btnLast
            // 
            this.btnLast.ActiveLinkColor = System.Drawing.Color.FromArgb(0, 120, 255);
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLast.AutoSize = true;
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.btnLast.LinkColor = System.Drawing.Color.FromArgb(0, 120, 255);
            this.btnLast.Location = new System.Drawing.Point(247, 15);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(53, 12);
            this.btnLast.TabIndex = 24;
            this.btnLast.TabStop = true;
            this.btnLast.Text = "< 上一句";
            this.btnLast.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 120, 255);
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.AutoSize = false;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BorderColor = System.Drawing.Color.Empty;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.CustomTheme = null;
            this.btnNext.ForeImage = null;
            this.btnNext.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnNext.ForePathAlign = default(Gdu.WinFormUI.ButtonImageAlignment);
            this.btnNext.ForePathGetter = null;
            this.btnNext.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnNext.Image = null;
            this.btnNext.Location = new System.Drawing.Point(317, 6);
            this.btnNext.MainColor = System.Drawing.Color.Empty;
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundedRadius = 8;
            this.btnNext.Size = new System.Drawing.Size(81, 30);
            this.btnNext.SpaceBetweenPathAndText = 0;
            this.btnNext.TabIndex = 23;
            this.btnNext.Text = "下一句 >";
            this.btnNext.TextColor = System.Drawing.Color.Empty;
            this.btnNext.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // pnlProgress
            // 
            this.pnlProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgress.Location = new System.Drawing.Point(3, 44);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(708, 24);
            this.pnlProgress.TabIndex = 19;
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.btnPlay);
            this.pnlButton.Controls.Add(this.btnRecord);
            this.pnlButton.Controls.Add(this.btnScore);
            this.pnlButton.Controls.Add(this.lbTip);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButton.Location = new System.Drawing.Point(0, 320);
            this.pnlButton.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(714, 90);
            this.pnlButton.TabIndex = 16;
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play_circle_icon;
            this.btnPlay.Location = new System.Drawing.Point(260, 28);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(50, 50);
            this.btnPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPlay.TabIndex = 19;
            this.btnPlay.TabStop = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.record_icon;
            this.btnRecord.Location = new System.Drawing.Point(325, 21);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(65, 65);
            this.btnRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnRecord.TabIndex = 18;
            this.btnRecord.TabStop = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnScore
            // 
            this.btnScore.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnScore.AutoSize = false;
            this.btnScore.BackColor = System.Drawing.Color.Transparent;
            this.btnScore.BorderColor = System.Drawing.Color.Empty;
            this.btnScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnScore.CustomTheme = null;
            this.btnScore.ForeImage = null;
            this.btnScore.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnScore.ForePathAlign = default(Gdu.WinFormUI.ButtonImageAlignment);
            this.btnScore.ForePathGetter = null;
            this.btnScore.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnScore.Image = null;
            this.btnScore.Location = new System.Drawing.Point(405, 28);
            this.btnScore.MainColor = System.Drawing.Color.FromArgb(68, 179, 126);
            this.btnScore.Name = "btnScore";
            this.btnScore.RoundedRadius = 50;
            this.btnScore.Size = new System.Drawing.Size(50, 50);
            this.btnScore.SpaceBetweenPathAndText = 0;
            this.btnScore.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Circle;
            this.btnScore.TabIndex = 17;
            this.btnScore.Text = "...";
            this.btnScore.TextColor = System.Drawing.Color.White;
            this.btnScore.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScore.UseVisualStyleBackColor = true;
            this.btnScore.Visible = false;
            // 
            // lbTip
            // 
            this.lbTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbTip.AutoSize = true;
            this.lbTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.Silver;
            this.lbTip.Location = new System.Drawing.Point(304, 4);
            this.lbTip.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(107, 12);
            this.lbTip.TabIndex = 15;
            this.lbTip.Text = "点击按钮 开始录音";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlContent);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 52);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(50, 10, 50, 10);
            this.panel1.Size = new System.Drawing.Size(814, 410);
            this.panel1.TabIndex = 16;
            // 
            // timerPolling
            // 
            this.timerPolling.Interval = 2000;
            this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
            // 
            // TextMainView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTop);
            this.Name = "TextMainView";
            this.Size = new System.Drawing.Size(814, 462);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.tpnlContent.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.pnlButton.ResumeLayout(false);
            this.pnlButton.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbTitle;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlContent;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tpnlContent;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.PictureBox btnPlay;
        private System.Windows.Forms.PictureBox btnRecord;
        private DRAVOFEN.UI.Custom.DravofenButton btnScore;
        private System.Windows.Forms.Label lbTip;
        public System.Windows.Forms.Timer timerPolling;
        private DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus ucProgressStatus;
        private System.Windows.Forms.TableLayoutPanel pnl;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.LinkLabel btnLast;
        private DRAVOFEN.UI.Custom.DravofenButton btnNext;
        private System.Windows.Forms.Panel pnlProgress;
    }
}

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class MainView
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbStatus = new System.Windows.Forms.Label();
            this.lbNext = new System.Windows.Forms.Label();
            this.panelEx2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.ucProgressStatus = new DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus();
            this.pnlControlCon = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNext = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnNextProgress = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnSubmit = new DRAVOFEN.UI.Custom.DravofenButton();
            this.panelEx1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTip = new System.Windows.Forms.Label();
            this.pnlParent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.panelContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnCard = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lbDuration = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlControlCon.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnlParent.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelEx3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panelEx2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.pnlParent, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(873, 504);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.panelEx3.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panelEx3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx3.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.panelEx3.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx3.Controls.Add(this.lbStatus);
            this.panelEx3.Controls.Add(this.lbNext);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(0, 464);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx3.Radius = 0;
            this.panelEx3.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx3.Size = new System.Drawing.Size(873, 40);
            this.panelEx3.TabIndex = 0;
            this.panelEx3.Visible = false;
            // 
            // lbStatus
            // 
            this.lbStatus.AutoSize = true;
            this.lbStatus.BackColor = System.Drawing.Color.Transparent;
            this.lbStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbStatus.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.lbStatus.ForeColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.lbStatus.Location = new System.Drawing.Point(24, 10);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(51, 20);
            this.lbStatus.TabIndex = 19;
            this.lbStatus.Text = "已完成";
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbNext
            // 
            this.lbNext.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbNext.AutoSize = true;
            this.lbNext.BackColor = System.Drawing.Color.Transparent;
            this.lbNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbNext.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.lbNext.ForeColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.lbNext.Location = new System.Drawing.Point(800, 10);
            this.lbNext.Name = "lbNext";
            this.lbNext.Size = new System.Drawing.Size(51, 20);
            this.lbNext.TabIndex = 17;
            this.lbNext.Text = "下一题";
            this.lbNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbNext.Click += new System.EventHandler(this.LbNext_Click);
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.panelEx2.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panelEx2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx2.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.panelEx2.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx2.Controls.Add(this.ucProgressStatus);
            this.panelEx2.Controls.Add(this.pnlControlCon);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 404);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx2.Radius = 0;
            this.panelEx2.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx2.Size = new System.Drawing.Size(873, 60);
            this.panelEx2.TabIndex = 0;
            // 
            // ucProgressStatus
            // 
            this.ucProgressStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProgressStatus.Location = new System.Drawing.Point(0, 1);
            this.ucProgressStatus.Name = "ucProgressStatus";
            this.ucProgressStatus.Size = new System.Drawing.Size(607, 59);
            this.ucProgressStatus.SkipText = "";
            this.ucProgressStatus.SkipType = DRAVOFEN.Student.PC.Core.ProgressSkipType.None;
            this.ucProgressStatus.StatusText = "261-110";
            this.ucProgressStatus.TabIndex = 0;
            // 
            // pnlControlCon
            // 
            this.pnlControlCon.Controls.Add(this.flowLayoutPanel1);
            this.pnlControlCon.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlControlCon.Location = new System.Drawing.Point(607, 1);
            this.pnlControlCon.Margin = new System.Windows.Forms.Padding(0);
            this.pnlControlCon.Name = "pnlControlCon";
            this.pnlControlCon.Size = new System.Drawing.Size(266, 59);
            this.pnlControlCon.TabIndex = 9;
            this.pnlControlCon.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnNext);
            this.flowLayoutPanel1.Controls.Add(this.btnNextProgress);
            this.flowLayoutPanel1.Controls.Add(this.btnSubmit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(266, 59);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // btnNext
            // 
            this.btnNext.AutoSize = false;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BorderColor = System.Drawing.Color.Empty;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.CustomTheme = null;
            this.btnNext.ForeImage = null;
            this.btnNext.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnNext.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.btnNext.ForePathGetter = null;
            this.btnNext.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnNext.Image = null;
            this.btnNext.Location = new System.Drawing.Point(3, 11);
            this.btnNext.MainColor = System.Drawing.Color.Empty;
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundedRadius = 33;
            this.btnNext.Size = new System.Drawing.Size(83, 32);
            this.btnNext.SpaceBetweenPathAndText = 0;
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "下一题";
            this.btnNext.TextColor = System.Drawing.Color.Empty;
            this.btnNext.TextFont = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnNextProgress
            // 
            this.btnNextProgress.AutoSize = false;
            this.btnNextProgress.BackColor = System.Drawing.Color.Transparent;
            this.btnNextProgress.BorderColor = System.Drawing.Color.Empty;
            this.btnNextProgress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextProgress.CustomTheme = null;
            this.btnNextProgress.ForeImage = null;
            this.btnNextProgress.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnNextProgress.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.btnNextProgress.ForePathGetter = null;
            this.btnNextProgress.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnNextProgress.Image = null;
            this.btnNextProgress.Location = new System.Drawing.Point(92, 11);
            this.btnNextProgress.MainColor = System.Drawing.Color.Empty;
            this.btnNextProgress.Name = "btnNextProgress";
            this.btnNextProgress.RoundedRadius = 33;
            this.btnNextProgress.Size = new System.Drawing.Size(81, 33);
            this.btnNextProgress.SpaceBetweenPathAndText = 0;
            this.btnNextProgress.TabIndex = 9;
            this.btnNextProgress.Text = "下一步";
            this.btnNextProgress.TextColor = System.Drawing.Color.Empty;
            this.btnNextProgress.TextFont = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.btnNextProgress.UseVisualStyleBackColor = true;
            this.btnNextProgress.Click += new System.EventHandler(this.btnNextProgress_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.AutoSize = false;
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BorderColor = System.Drawing.Color.Empty;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.CustomTheme = null;
            this.btnSubmit.ForeImage = null;
            this.btnSubmit.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnSubmit.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.btnSubmit.ForePathGetter = null;
            this.btnSubmit.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnSubmit.Image = null;
            this.btnSubmit.Location = new System.Drawing.Point(179, 11);
            this.btnSubmit.MainColor = System.Drawing.Color.Empty;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RoundedRadius = 33;
            this.btnSubmit.Size = new System.Drawing.Size(81, 33);
            this.btnSubmit.SpaceBetweenPathAndText = 0;
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "交卷";
            this.btnSubmit.TextColor = System.Drawing.Color.Empty;
            this.btnSubmit.TextFont = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.AutoSize = true;
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.panelEx1.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panelEx1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx1.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.panelEx1.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Controls.Add(this.flowLayoutPanel2);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 362);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Radius = 0;
            this.panelEx1.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx1.Size = new System.Drawing.Size(873, 42);
            this.panelEx1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.flowLayoutPanel2.Controls.Add(this.lblTip);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 1);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(873, 41);
            this.flowLayoutPanel2.TabIndex = 0;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblTip.Location = new System.Drawing.Point(20, 11);
            this.lblTip.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(37, 20);
            this.lblTip.TabIndex = 7;
            this.lblTip.Text = "进度";
            // 
            // pnlParent
            // 
            this.pnlParent.AutoScroll = true;
            this.pnlParent.BorderColor = System.Drawing.Color.FromArgb(232, 236, 249);
            this.pnlParent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.pnlParent.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlParent.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlParent.Controls.Add(this.panelContent);
            this.pnlParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParent.Location = new System.Drawing.Point(0, 0);
            this.pnlParent.Margin = new System.Windows.Forms.Padding(0);
            this.pnlParent.Name = "pnlParent";
            this.pnlParent.Radius = 0;
            this.pnlParent.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlParent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlParent.Size = new System.Drawing.Size(873, 362);
            this.pnlParent.TabIndex = 3;
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderColor = System.Drawing.Color.FromArgb(232, 236, 249);
            this.panelContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelContent.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.panelContent.BorderWidth = new System.Windows.Forms.Padding(1);
            this.panelContent.Controls.Add(this.btnCard);
            this.panelContent.Controls.Add(this.lbDuration);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Radius = 0;
            this.panelContent.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelContent.Size = new System.Drawing.Size(873, 362);
            this.panelContent.TabIndex = 2;
            // 
            // btnCard
            // 
            this.btnCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCard.AutoSize = false;
            this.btnCard.BackColor = System.Drawing.Color.Transparent;
            this.btnCard.BorderColor = System.Drawing.Color.Empty;
            this.btnCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCard.CustomTheme = null;
            this.btnCard.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.btnCard.ForeColor = System.Drawing.Color.White;
            this.btnCard.ForeImage = null;
            this.btnCard.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnCard.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.btnCard.ForePathGetter = null;
            this.btnCard.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnCard.Image = null;
            this.btnCard.Location = new System.Drawing.Point(785, 7);
            this.btnCard.MainColor = System.Drawing.Color.FromArgb(84, 180, 239);
            this.btnCard.Name = "btnCard";
            this.btnCard.RoundedRadius = 24;
            this.btnCard.Size = new System.Drawing.Size(81, 33);
            this.btnCard.SpaceBetweenPathAndText = 0;
            this.btnCard.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Secondary;
            this.btnCard.TabIndex = 12;
            this.btnCard.Text = "答题卡";
            this.btnCard.TextColor = System.Drawing.Color.White;
            this.btnCard.TextFont = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.btnCard.UseVisualStyleBackColor = true;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // lbDuration
            // 
            this.lbDuration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDuration.BackColor = System.Drawing.Color.Transparent;
            this.lbDuration.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbDuration.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.lbDuration.ForeColor = System.Drawing.Color.FromArgb(22, 155, 213);
            this.lbDuration.Location = new System.Drawing.Point(674, 13);
            this.lbDuration.Name = "lbDuration";
            this.lbDuration.Size = new System.Drawing.Size(105, 20);
            this.lbDuration.TabIndex = 18;
            this.lbDuration.Text = "用时：00:00:00";
            this.lbDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbDuration.Visible = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MainView";
            this.Size = new System.Drawing.Size(873, 504);
            this.Load += new System.EventHandler(this.MainView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlControlCon.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.pnlParent.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTip;
        private DRAVOFEN.UI.Custom.DravofenButton btnNext;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DRAVOFEN.UI.Custom.DravofenPanel panelContent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx1;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx2;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx3;
        private DRAVOFEN.UI.Custom.DravofenButton btnNextProgress;
        private DRAVOFEN.UI.Custom.DravofenButton btnSubmit;
        private System.Windows.Forms.Panel pnlControlCon;
        private DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus ucProgressStatus;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlParent;
        private DRAVOFEN.UI.Custom.DravofenButton btnCard;
        private System.Windows.Forms.Label lbNext;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Label lbDuration;
        private System.Windows.Forms.Timer timer1;
    }
}

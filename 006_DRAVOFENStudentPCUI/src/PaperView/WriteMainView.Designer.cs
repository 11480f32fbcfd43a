namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class WriteMainView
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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelEx2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlChangeControl = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.btnLast = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnNextProgress = new DRAVOFEN.UI.Custom.DravofenButton();
            this.pnlControlCon = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCard = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnSubmit = new DRAVOFEN.UI.Custom.DravofenButton();
            this.panelContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.panelEx1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.pnlChangeControl.SuspendLayout();
            this.pnlControlCon.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelEx2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelContent, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(625, 499);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.panelEx2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panelEx2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx2.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            this.panelEx2.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx2.Controls.Add(this.pnlChangeControl);
            this.panelEx2.Controls.Add(this.pnlControlCon);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 439);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx2.Radius = 0;
            this.panelEx2.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx2.Size = new System.Drawing.Size(625, 60);
            this.panelEx2.TabIndex = 0;
            // 
            // pnlChangeControl
            // 
            this.pnlChangeControl.Controls.Add(this.lblTip);
            this.pnlChangeControl.Controls.Add(this.btnLast);
            this.pnlChangeControl.Controls.Add(this.btnNextProgress);
            this.pnlChangeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChangeControl.Location = new System.Drawing.Point(0, 1);
            this.pnlChangeControl.Name = "pnlChangeControl";
            this.pnlChangeControl.Size = new System.Drawing.Size(409, 59);
            this.pnlChangeControl.TabIndex = 10;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(268, 23);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(23, 12);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "1/5";
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.BorderColor = System.Drawing.Color.Empty;
            this.btnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLast.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnLast.ForeColor = System.Drawing.Color.White;
            this.btnLast.Location = new System.Drawing.Point(154, 13);
            this.btnLast.Name = "btnLast";
            this.btnLast.RoundedRadius = 24;
            this.btnLast.Size = new System.Drawing.Size(81, 33);
            this.btnLast.TabIndex = 9;
            this.btnLast.Text = "上一题";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNextProgress
            // 
            this.btnNextProgress.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNextProgress.BackColor = System.Drawing.Color.Transparent;
            this.btnNextProgress.BorderColor = System.Drawing.Color.Empty;
            this.btnNextProgress.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNextProgress.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNextProgress.ForeColor = System.Drawing.Color.White;
            this.btnNextProgress.Location = new System.Drawing.Point(325, 13);
            this.btnNextProgress.Name = "btnNextProgress";
            this.btnNextProgress.RoundedRadius = 24;
            this.btnNextProgress.Size = new System.Drawing.Size(81, 33);
            this.btnNextProgress.TabIndex = 9;
            this.btnNextProgress.Text = "下一题";
            this.btnNextProgress.UseVisualStyleBackColor = true;
            this.btnNextProgress.Click += new System.EventHandler(this.btnNextProgress_Click);
            // 
            // pnlControlCon
            // 
            this.pnlControlCon.Controls.Add(this.flowLayoutPanel1);
            this.pnlControlCon.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlControlCon.Location = new System.Drawing.Point(409, 1);
            this.pnlControlCon.Margin = new System.Windows.Forms.Padding(0);
            this.pnlControlCon.Name = "pnlControlCon";
            this.pnlControlCon.Size = new System.Drawing.Size(216, 59);
            this.pnlControlCon.TabIndex = 9;
            this.pnlControlCon.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btnCard);
            this.flowLayoutPanel1.Controls.Add(this.btnSubmit);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(22, 7);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(178, 39);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // btnCard
            // 
            this.btnCard.BackColor = System.Drawing.Color.Transparent;
            this.btnCard.BorderColor = System.Drawing.Color.Empty;
            this.btnCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCard.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCard.ForeColor = System.Drawing.Color.White;
            this.btnCard.Location = new System.Drawing.Point(94, 3);
            this.btnCard.Name = "btnCard";
            this.btnCard.RoundedRadius = 24;
            this.btnCard.Size = new System.Drawing.Size(81, 33);
            this.btnCard.TabIndex = 11;
            this.btnCard.Text = "答题卡";
            this.btnCard.UseVisualStyleBackColor = true;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.AutoSize = false;
            this.btnSubmit.BorderColor = System.Drawing.Color.Empty;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.CustomTheme = null;
            this.btnSubmit.ForeImage = null;
            this.btnSubmit.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnSubmit.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnSubmit.ForePathGetter = null;
            this.btnSubmit.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnSubmit.Image = null;
            this.btnSubmit.Location = new System.Drawing.Point(7, 3);
            this.btnSubmit.MainColor = System.Drawing.Color.Empty;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RoundedRadius = 33;
            this.btnSubmit.Size = new System.Drawing.Size(81, 33);
            this.btnSubmit.SpaceBetweenPathAndText = 0;
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "交卷";
            this.btnSubmit.TextColor = System.Drawing.Color.Empty;
            this.btnSubmit.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // panelContent
            // 
            this.panelContent.AutoScroll = true;
            this.panelContent.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(236)))), ((int)(((byte)(249)))));
            this.panelContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelContent.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            this.panelContent.BorderWidth = new System.Windows.Forms.Padding(1);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(0, 0);
            this.panelContent.Margin = new System.Windows.Forms.Padding(0);
            this.panelContent.Name = "panelContent";
            this.panelContent.Radius = 0;
            this.panelContent.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelContent.Size = new System.Drawing.Size(625, 438);
            this.panelContent.TabIndex = 2;
            this.panelContent.Leave += new System.EventHandler(this.panelContent_Leave);
            // 
            // panelEx1
            // 
            this.panelEx1.AutoSize = true;
            this.panelEx1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.panelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panelEx1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx1.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            this.panelEx1.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 438);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.panelEx1.Radius = 0;
            this.panelEx1.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx1.Size = new System.Drawing.Size(625, 1);
            this.panelEx1.TabIndex = 0;
            // 
            // WriteMainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WriteMainView";
            this.Size = new System.Drawing.Size(625, 499);
            this.Load += new System.EventHandler(this.MainView_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.pnlChangeControl.ResumeLayout(false);
            this.pnlChangeControl.PerformLayout();
            this.pnlControlCon.ResumeLayout(false);
            this.pnlControlCon.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DRAVOFEN.UI.Custom.DravofenPanel panelContent;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx1;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx2;
        private DRAVOFEN.UI.Custom.DravofenButton btnNextProgress;
        private DRAVOFEN.UI.Custom.DravofenButton btnSubmit;
        private System.Windows.Forms.Panel pnlControlCon;
        private System.Windows.Forms.Label lblTip;
        private DRAVOFEN.UI.Custom.DravofenButton btnCard;
        private System.Windows.Forms.Panel pnlChangeControl;
        private DRAVOFEN.UI.Custom.DravofenButton btnLast;
    }
}

namespace DRAVOFEN.Student.PC.UI.Components
{
    partial class AudioHandler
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
            this.timerPolling = new System.Windows.Forms.Timer(this.components);
            this.pnlRoot = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnPlay = new System.Windows.Forms.PictureBox();
            this.btnRecord = new System.Windows.Forms.PictureBox();
            this.btnScore = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lbTip = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // timerPolling
            // 
            this.timerPolling.Interval = 300;
            this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = System.Drawing.Color.Transparent;
            this.pnlRoot.BorderColor = System.Drawing.Color.Transparent;
            this.pnlRoot.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlRoot.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlRoot.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlRoot.Controls.Add(this.btnPlay);
            this.pnlRoot.Controls.Add(this.btnRecord);
            this.pnlRoot.Controls.Add(this.btnScore);
            this.pnlRoot.Controls.Add(this.lbTip);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 10;
            this.pnlRoot.RadiusBackColor = System.Drawing.Color.White;
            this.pnlRoot.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlRoot.Size = new System.Drawing.Size(226, 96);
            this.pnlRoot.TabIndex = 0;
            // 
            // btnPlay
            // 
            this.btnPlay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play_circle_icon;
            this.btnPlay.Location = new System.Drawing.Point(16, 31);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(50, 50);
            this.btnPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPlay.TabIndex = 23;
            this.btnPlay.TabStop = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnRecord
            // 
            this.btnRecord.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRecord.BackColor = System.Drawing.Color.Transparent;
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.record_icon;
            this.btnRecord.Location = new System.Drawing.Point(81, 24);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(65, 65);
            this.btnRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnRecord.TabIndex = 22;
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
            this.btnScore.Location = new System.Drawing.Point(161, 31);
            this.btnScore.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(179)))), ((int)(((byte)(126)))));
            this.btnScore.Margin = new System.Windows.Forms.Padding(0);
            this.btnScore.Name = "btnScore";
            this.btnScore.RoundedRadius = 50;
            this.btnScore.Size = new System.Drawing.Size(50, 50);
            this.btnScore.SpaceBetweenPathAndText = 0;
            this.btnScore.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Circle;
            this.btnScore.TabIndex = 21;
            this.btnScore.Text = "...";
            this.btnScore.TextColor = System.Drawing.Color.White;
            this.btnScore.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnScore.UseVisualStyleBackColor = true;
            this.btnScore.Visible = false;
            this.btnScore.Click += new System.EventHandler(this.btnScore_Click);
            // 
            // lbTip
            // 
            this.lbTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbTip.AutoSize = true;
            this.lbTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.Silver;
            this.lbTip.Location = new System.Drawing.Point(60, 7);
            this.lbTip.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(107, 12);
            this.lbTip.TabIndex = 20;
            this.lbTip.Text = "点击按钮 开始录音";
            // 
            // AudioHandler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlRoot);
            this.Name = "AudioHandler";
            this.Size = new System.Drawing.Size(226, 96);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenPanel pnlRoot;
        private System.Windows.Forms.PictureBox btnPlay;
        private System.Windows.Forms.PictureBox btnRecord;
        public DRAVOFEN.UI.Custom.DravofenButton btnScore;
        private System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.Timer timerPolling;
    }
}

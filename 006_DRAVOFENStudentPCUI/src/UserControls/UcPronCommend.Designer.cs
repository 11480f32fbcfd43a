namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcPronCommend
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
            this.pnlPronunciation = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flpResult = new System.Windows.Forms.FlowLayoutPanel();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbTip = new System.Windows.Forms.Label();
            this.picLevel = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.pnlPronunciation.SuspendLayout();
            this.flpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlPronunciation
            // 
            this.pnlPronunciation.BorderColor = System.Drawing.Color.Empty;
            this.pnlPronunciation.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlPronunciation.BorderType = Gdu.WinFormUI.ButtonBorderType.Fixed3D;
            this.pnlPronunciation.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlPronunciation.Controls.Add(this.flpResult);
            this.pnlPronunciation.Controls.Add(this.lbTip);
            this.pnlPronunciation.Controls.Add(this.picLevel);
            this.pnlPronunciation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPronunciation.Location = new System.Drawing.Point(0, 0);
            this.pnlPronunciation.Name = "pnlPronunciation";
            this.pnlPronunciation.Radius = 10;
            this.pnlPronunciation.RadiusBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(245)))), ((int)(((byte)(230)))));
            this.pnlPronunciation.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlPronunciation.Size = new System.Drawing.Size(416, 111);
            this.pnlPronunciation.TabIndex = 26;
            // 
            // flpResult
            // 
            this.flpResult.BackColor = System.Drawing.Color.Transparent;
            this.flpResult.Controls.Add(this.lbMsg);
            this.flpResult.Location = new System.Drawing.Point(81, 48);
            this.flpResult.Name = "flpResult";
            this.flpResult.Size = new System.Drawing.Size(315, 47);
            this.flpResult.TabIndex = 22;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lbMsg.Location = new System.Drawing.Point(3, 6);
            this.lbMsg.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(135, 20);
            this.lbMsg.TabIndex = 23;
            this.lbMsg.Text = "您的发音非常完美。";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTip
            // 
            this.lbTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lbTip.Location = new System.Drawing.Point(81, 27);
            this.lbTip.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(276, 23);
            this.lbTip.TabIndex = 21;
            this.lbTip.Text = "Your pronunciation is excellent !";
            // 
            // picLevel
            // 
            this.picLevel.BackColor = System.Drawing.Color.Transparent;
            this.picLevel.BorderColor = System.Drawing.Color.Empty;
            this.picLevel.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.picLevel.BorderType = Gdu.WinFormUI.ButtonBorderType.Fixed3D;
            this.picLevel.BorderWidth = new System.Windows.Forms.Padding(0);
            this.picLevel.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.great;
            this.picLevel.Location = new System.Drawing.Point(1, 27);
            this.picLevel.Name = "picLevel";
            this.picLevel.Radius = 0;
            this.picLevel.RadiusBackColor = System.Drawing.Color.Empty;
            this.picLevel.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.picLevel.Size = new System.Drawing.Size(56, 56);
            this.picLevel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLevel.TabIndex = 0;
            this.picLevel.TabStop = false;
            // 
            // UcPronCommend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPronunciation);
            this.Name = "UcPronCommend";
            this.Size = new System.Drawing.Size(416, 111);
            this.pnlPronunciation.ResumeLayout(false);
            this.flpResult.ResumeLayout(false);
            this.flpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenPanel pnlPronunciation;
        private System.Windows.Forms.FlowLayoutPanel flpResult;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label lbTip;
        private DRAVOFEN.UI.Custom.DravofenPictureBox picLevel;
    }
}

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcChoiceWordPicture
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.rdo = new System.Windows.Forms.RadioButton();
            this.pnl1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnl1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // rdo
            // 
            this.rdo.AutoSize = true;
            this.rdo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rdo.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.rdo.Location = new System.Drawing.Point(0, 0);
            this.rdo.Name = "rdo";
            this.rdo.Size = new System.Drawing.Size(48, 131);
            this.rdo.TabIndex = 0;
            this.rdo.TabStop = true;
            this.rdo.Text = "A";
            this.rdo.UseVisualStyleBackColor = true;
            // 
            // pnl1
            // 
            this.pnl1.AutoSize = true;
            this.pnl1.BackColor = System.Drawing.Color.Transparent;
            this.pnl1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.pnl1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnl1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnl1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnl1.Controls.Add(this.pnlContent);
            this.pnl1.Controls.Add(this.pnlLeft);
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1.Location = new System.Drawing.Point(0, 0);
            this.pnl1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1.Name = "pnl1";
            this.pnl1.Padding = new System.Windows.Forms.Padding(10);
            this.pnl1.Radius = 15;
            this.pnl1.RadiusBackColor = System.Drawing.Color.White;
            this.pnl1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnl1.Size = new System.Drawing.Size(257, 151);
            this.pnl1.TabIndex = 8;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pictureBox1);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(58, 10);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(189, 131);
            this.pnlContent.TabIndex = 3;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(189, 131);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.rdo);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(10, 10);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(48, 131);
            this.pnlLeft.TabIndex = 2;
            // 
            // UcChoiceWordPicture
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnl1);
            this.Name = "UcChoiceWordPicture";
            this.Size = new System.Drawing.Size(257, 151);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnl1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlLeft.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.RadioButton rdo;
        private DRAVOFEN.UI.Custom.DravofenPanel pnl1;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlContent;
    }
}

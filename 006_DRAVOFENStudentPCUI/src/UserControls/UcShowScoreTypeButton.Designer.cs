namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcShowScoreTypeButton
    {
        private System.ComponentModel.IContainer components;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private DRAVOFEN.UI.Custom.DravofenPictureBox dravofenPictureBox1;
        private System.Windows.Forms.Label lbOpenVip;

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
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbOpenVip = new System.Windows.Forms.Label();
            this.dravofenPictureBox1 = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.dravofenPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dashed;
            this.dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(1);
            this.dravofenPanel1.Controls.Add(this.lbOpenVip);
            this.dravofenPanel1.Controls.Add(this.dravofenPictureBox1);
            this.dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel1.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dravofenPanel1.Radius = 20;
            this.dravofenPanel1.RadiusBackColor = System.Drawing.Color.White;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel1.Size = new System.Drawing.Size(117, 26);
            this.dravofenPanel1.TabIndex = 0;
            // 
            // lbOpenVip
            // 
            this.lbOpenVip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbOpenVip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(53)))), ((int)(((byte)(69)))));
            this.lbOpenVip.Location = new System.Drawing.Point(32, 4);
            this.lbOpenVip.Margin = new System.Windows.Forms.Padding(0);
            this.lbOpenVip.Name = "lbOpenVip";
            this.lbOpenVip.Size = new System.Drawing.Size(80, 18);
            this.lbOpenVip.TabIndex = 24;
            this.lbOpenVip.Text = "开启智能纠音";
            this.lbOpenVip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbOpenVip.Click += new System.EventHandler(this.lbOpenVip_Click);
            // 
            // dravofenPictureBox1
            // 
            this.dravofenPictureBox1.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPictureBox1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPictureBox1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPictureBox1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPictureBox1.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.pronunciation;
            this.dravofenPictureBox1.Location = new System.Drawing.Point(11, 3);
            this.dravofenPictureBox1.Name = "dravofenPictureBox1";
            this.dravofenPictureBox1.Radius = 0;
            this.dravofenPictureBox1.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPictureBox1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPictureBox1.Size = new System.Drawing.Size(20, 20);
            this.dravofenPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.dravofenPictureBox1.TabIndex = 2;
            this.dravofenPictureBox1.TabStop = false;
            this.dravofenPictureBox1.Click += new System.EventHandler(this.lbOpenVip_Click);
            // 
            // UcShowScoreTypeButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dravofenPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UcShowScoreTypeButton";
            this.Size = new System.Drawing.Size(117, 26);
            this.dravofenPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

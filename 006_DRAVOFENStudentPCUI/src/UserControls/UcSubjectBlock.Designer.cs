namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcSubjectBlock
    {
        private System.ComponentModel.IContainer components = null;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlRoot;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.FlowLayoutPanel flpBlocks;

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
            this.pnlRoot = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flpBlocks = new System.Windows.Forms.FlowLayoutPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.AutoSize = true;
            this.pnlRoot.BorderColor = System.Drawing.Color.Empty;
            this.pnlRoot.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlRoot.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlRoot.Controls.Add(this.flpBlocks);
            this.pnlRoot.Controls.Add(this.lbName);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Padding = new System.Windows.Forms.Padding(10);
            this.pnlRoot.Radius = 10;
            this.pnlRoot.RadiusBackColor = System.Drawing.Color.White;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlRoot.Size = new System.Drawing.Size(646, 145);
            this.pnlRoot.TabIndex = 0;
            // 
            // flpBlocks
            // 
            this.flpBlocks.AutoSize = true;
            this.flpBlocks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBlocks.Location = new System.Drawing.Point(10, 41);
            this.flpBlocks.Name = "flpBlocks";
            this.flpBlocks.Size = new System.Drawing.Size(626, 94);
            this.flpBlocks.TabIndex = 3;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.Location = new System.Drawing.Point(10, 10);
            this.lbName.Margin = new System.Windows.Forms.Padding(3);
            this.lbName.Name = "lbName";
            this.lbName.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.lbName.Size = new System.Drawing.Size(58, 31);
            this.lbName.TabIndex = 2;
            this.lbName.Text = "块目录";
            // 
            // UcSubjectBlock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcSubjectBlock";
            this.Size = new System.Drawing.Size(646, 145);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

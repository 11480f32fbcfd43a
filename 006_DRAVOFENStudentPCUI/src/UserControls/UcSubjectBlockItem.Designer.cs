namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcSubjectBlockItem
    {
        private System.ComponentModel.IContainer components = null;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlRoot;
        private System.Windows.Forms.Label lbTitle;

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
            this.lbTitle = new System.Windows.Forms.Label();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BorderColor = System.Drawing.Color.Silver;
            this.pnlRoot.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlRoot.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlRoot.Controls.Add(this.lbTitle);
            this.pnlRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRoot.Location = new System.Drawing.Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 10;
            this.pnlRoot.RadiusBackColor = System.Drawing.Color.White;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlRoot.Size = new System.Drawing.Size(78, 78);
            this.pnlRoot.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.lbTitle.Size = new System.Drawing.Size(78, 78);
            this.lbTitle.TabIndex = 3;
            this.lbTitle.Text = "块";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UcSubjectBlockItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcSubjectBlockItem";
            this.Size = new System.Drawing.Size(78, 78);
            this.pnlRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class WordMainView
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
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnLast = new System.Windows.Forms.LinkLabel();
            this.btnNext = new DRAVOFEN.UI.Custom.DravofenButton();
            this.pnlTop.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlTop.Controls.Add(this.lbTitle);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(814, 52);
            this.pnlTop.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbTitle.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.lbTitle.Location = new System.Drawing.Point(3, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "作业名称";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.pnlContent);
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(50, 10, 50, 10);
            this.panel1.Size = new System.Drawing.Size(814, 410);
            this.panel1.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnLast);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(714, 44);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnLast
            // 
            this.btnLast.ActiveLinkColor = System.Drawing.Color.FromArgb(0, 120, 255);
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLast.AutoSize = true;
            this.btnLast.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.btnLast.LinkColor = System.Drawing.Color.FromArgb(0, 120, 255);
            this.btnLast.Location = new System.Drawing.Point(247, 15);
            this.btnLast.Name = "btnLast";
            this.btnLast.TabIndex = 1;
            this.btnLast.TabStop = true;
            this.btnLast.Text = "< 上一个";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.Location = new System.Drawing.Point(317, 6);
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundedRadius = 8;
            this.btnNext.Size = new System.Drawing.Size(81, 30);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "下一个 >";
            this.btnNext.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // WordMainView
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTop);
            this.Name = "WordMainView";
            this.Size = new System.Drawing.Size(814, 462);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel panel1;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlContent;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.LinkLabel btnLast;
        private DRAVOFEN.UI.Custom.DravofenButton btnNext;
    }
}

using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    partial class FrmVIPLog
    {
        private System.ComponentModel.IContainer components = null;
        private Panel pnlContent;
        private DravofenPanel pnlLog;
        private TableLayoutPanel tableLayoutPanel1;
        private DravofenPanel pnlTop;
        private Label lbNavigation;
        private Label lbBack;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlContent = new Panel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.pnlLog = new DravofenPanel();
            this.pnlTop = new DravofenPanel();
            this.lbNavigation = new Label();
            this.lbBack = new Label();
            this.pnlContent.SuspendLayout();
            this.pnlLog.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tableLayoutPanel1);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 50);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new Padding(20, 0, 20, 0);
            this.pnlContent.Size = new Size(849, 394);
            this.pnlContent.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(20, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(20, 0, 20, 0);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(809, 394);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlLog
            // 
            this.pnlLog.BorderColor = Color.Gray;
            this.pnlLog.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlLog.BorderType = default(ButtonBorderType);
            this.pnlLog.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlLog.Controls.Add(this.pnlContent);
            this.pnlLog.Controls.Add(this.pnlTop);
            this.pnlLog.Dock = DockStyle.Fill;
            this.pnlLog.Location = new Point(0, 0);
            this.pnlLog.Name = "pnlLog";
            this.pnlLog.Radius = 0;
            this.pnlLog.RadiusBackColor = Color.Empty;
            this.pnlLog.RoundStyle = default(RoundStyle);
            this.pnlLog.Size = new Size(849, 444);
            this.pnlLog.TabIndex = 3;
            // 
            // pnlTop
            // 
            this.pnlTop.BorderColor = Color.FromArgb(177, 239, 254);
            this.pnlTop.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlTop.BorderType = default(ButtonBorderType);
            this.pnlTop.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlTop.Controls.Add(this.lbNavigation);
            this.pnlTop.Controls.Add(this.lbBack);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new Padding(0, 0, 20, 0);
            this.pnlTop.Radius = 0;
            this.pnlTop.RadiusBackColor = Color.Empty;
            this.pnlTop.RoundStyle = default(RoundStyle);
            this.pnlTop.Size = new Size(849, 50);
            this.pnlTop.TabIndex = 16;
            // 
            // lbNavigation
            // 
            this.lbNavigation.AutoSize = true;
            this.lbNavigation.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbNavigation.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbNavigation.Location = new Point(20, 20);
            this.lbNavigation.Name = "lbNavigation";
            this.lbNavigation.Size = new Size(88, 25);
            this.lbNavigation.TabIndex = 9;
            this.lbNavigation.Text = "会员中心";
            // 
            // lbBack
            // 
            this.lbBack.Anchor = AnchorStyles.Right;
            this.lbBack.AutoSize = true;
            this.lbBack.BackColor = Color.Transparent;
            this.lbBack.Cursor = Cursors.Hand;
            this.lbBack.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbBack.Location = new Point(789, 24);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new Size(37, 20);
            this.lbBack.TabIndex = 8;
            this.lbBack.Text = "返回";
            this.lbBack.Click += new System.EventHandler(this.lbBack_Click);
            // 
            // FrmVIPLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlLog);
            this.Name = "FrmVIPLog";
            this.Size = new Size(849, 444);
            this.Load += new System.EventHandler(this.frmVIPCenter_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlLog.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI
{
    partial class ViewTextResult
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
            this.dravofenPanel4 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlTable = new System.Windows.Forms.TableLayoutPanel();
            this.dravofenPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.dravofenPanel6 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbLongTime = new System.Windows.Forms.Label();
            this.lbPaperName = new System.Windows.Forms.Label();
            this.lblTaskName = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.dravofenPanel5 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.dravofenPanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.dravofenPanel2.SuspendLayout();
            this.dravofenPanel3.SuspendLayout();
            this.dravofenPanel6.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.dravofenPanel5.SuspendLayout();
            this.dravofenPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dravofenPanel4
            // 
            this.dravofenPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dravofenPanel4.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.dravofenPanel4.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel4.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.dravofenPanel4.Controls.Add(this.panel1);
            this.dravofenPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel4.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel4.Name = "dravofenPanel4";
            this.dravofenPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.dravofenPanel4.Radius = 0;
            this.dravofenPanel4.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel4.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel4.Size = new System.Drawing.Size(748, 517);
            this.dravofenPanel4.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel1.Size = new System.Drawing.Size(747, 516);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.pnlTable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(20, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(707, 516);
            this.panel2.TabIndex = 9;
            // 
            // pnlTable
            // 
            this.pnlTable.AutoSize = true;
            this.pnlTable.BackColor = System.Drawing.Color.Transparent;
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTable.Location = new System.Drawing.Point(0, 0);
            this.pnlTable.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.pnlTable.RowCount = 1;
            this.pnlTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.pnlTable.Size = new System.Drawing.Size(707, 120);
            this.pnlTable.TabIndex = 8;
            this.pnlTable.SizeChanged += new System.EventHandler(this.pnlTable_SizeChanged);
            // 
            // dravofenPanel2
            // 
            this.dravofenPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(246)))));
            this.dravofenPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dravofenPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.dravofenPanel2.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel2.Controls.Add(this.dravofenPanel3);
            this.dravofenPanel2.Controls.Add(this.dravofenPanel1);
            this.dravofenPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dravofenPanel2.Location = new System.Drawing.Point(748, 0);
            this.dravofenPanel2.Name = "dravofenPanel2";
            this.dravofenPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel2.Radius = 0;
            this.dravofenPanel2.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel2.Size = new System.Drawing.Size(220, 517);
            this.dravofenPanel2.TabIndex = 14;
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.AutoScroll = true;
            this.dravofenPanel3.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.dravofenPanel6);
            this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new System.Drawing.Point(0, 57);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Radius = 0;
            this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel3.Size = new System.Drawing.Size(220, 459);
            this.dravofenPanel3.TabIndex = 0;
            // 
            // dravofenPanel6
            // 
            this.dravofenPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dravofenPanel6.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel6.BorderColor = System.Drawing.Color.White;
            this.dravofenPanel6.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.dravofenPanel6.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel6.BorderWidth = new System.Windows.Forms.Padding(1);
            this.dravofenPanel6.Controls.Add(this.tableLayoutPanel1);
            this.dravofenPanel6.Controls.Add(this.dravofenPanel5);
            this.dravofenPanel6.Location = new System.Drawing.Point(10, 15);
            this.dravofenPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.dravofenPanel6.Name = "dravofenPanel6";
            this.dravofenPanel6.Radius = 10;
            this.dravofenPanel6.RadiusBackColor = System.Drawing.Color.White;
            this.dravofenPanel6.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel6.Size = new System.Drawing.Size(217, 201);
            this.dravofenPanel6.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbLongTime, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbPaperName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblTaskName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblScore, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(217, 171);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // lbLongTime
            // 
            this.lbLongTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbLongTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbLongTime.Location = new System.Drawing.Point(3, 126);
            this.lbLongTime.Name = "lbLongTime";
            this.lbLongTime.Size = new System.Drawing.Size(211, 45);
            this.lbLongTime.TabIndex = 9;
            this.lbLongTime.Text = "用时：0";
            this.lbLongTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPaperName
            // 
            this.lbPaperName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPaperName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbPaperName.Location = new System.Drawing.Point(3, 84);
            this.lbPaperName.Name = "lbPaperName";
            this.lbPaperName.Size = new System.Drawing.Size(211, 42);
            this.lbPaperName.TabIndex = 8;
            this.lbPaperName.Text = "试卷：This is My Book";
            this.lbPaperName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTaskName
            // 
            this.lblTaskName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTaskName.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTaskName.Location = new System.Drawing.Point(3, 42);
            this.lblTaskName.Name = "lblTaskName";
            this.lblTaskName.Size = new System.Drawing.Size(211, 42);
            this.lblTaskName.TabIndex = 7;
            this.lblTaskName.Text = "作业：课文";
            this.lblTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScore
            // 
            this.lblScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblScore.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblScore.Location = new System.Drawing.Point(3, 0);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(211, 42);
            this.lblScore.TabIndex = 6;
            this.lblScore.Text = "得分：-";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dravofenPanel5
            // 
            this.dravofenPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dravofenPanel5.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.dravofenPanel5.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel5.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel5.Controls.Add(this.label6);
            this.dravofenPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.dravofenPanel5.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel5.Name = "dravofenPanel5";
            this.dravofenPanel5.Radius = 0;
            this.dravofenPanel5.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel5.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel5.Size = new System.Drawing.Size(217, 30);
            this.dravofenPanel5.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 5;
            this.label6.Text = "考试概况\r\n";
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel1.Controls.Add(this.label5);
            this.dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dravofenPanel1.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Radius = 0;
            this.dravofenPanel1.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel1.Size = new System.Drawing.Size(220, 57);
            this.dravofenPanel1.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.label5.Location = new System.Drawing.Point(38, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 30);
            this.label5.TabIndex = 0;
            this.label5.Text = "试卷分析报告";
            // 
            // ViewTextResult
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.dravofenPanel4);
            this.Controls.Add(this.dravofenPanel2);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "ViewTextResult";
            this.Size = new System.Drawing.Size(968, 517);
            this.dravofenPanel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.dravofenPanel2.ResumeLayout(false);
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel6.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.dravofenPanel5.ResumeLayout(false);
            this.dravofenPanel5.PerformLayout();
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private Label label5;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel2;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel4;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel6;
        private Label lblScore;
        private Label label6;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel5;
        private Panel panel1;
        private Label lblTaskName;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbPaperName;
        private Label lbLongTime;
        private TableLayoutPanel pnlTable;
        private Panel panel2;
    }
}

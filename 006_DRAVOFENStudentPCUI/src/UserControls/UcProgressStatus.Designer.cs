using Gdu.WinFormUI;
using System;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcProgressStatus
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcProgressStatus));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lbSkip = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.pnlProgressBar = new System.Windows.Forms.Panel();
            this.ucProgressPanel = new DRAVOFEN.Student.PC.UI.UserControls.UcProgressPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel2.SuspendLayout();
            this.pnlProgressBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lbSkip, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTime, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.pnlProgressBar, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblStatus, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(462, 52);
            this.tableLayoutPanel2.TabIndex = 11;
            // 
            // lbSkip
            // 
            this.lbSkip.AutoSize = true;
            this.lbSkip.BackColor = System.Drawing.Color.Transparent;
            this.lbSkip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbSkip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSkip.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lbSkip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(155)))), ((int)(((byte)(213)))));
            this.lbSkip.Location = new System.Drawing.Point(415, 0);
            this.lbSkip.Name = "lbSkip";
            this.lbSkip.Size = new System.Drawing.Size(44, 52);
            this.lbSkip.TabIndex = 16;
            this.lbSkip.Text = "跳过";
            this.lbSkip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbSkip.Click += new System.EventHandler(this.lbSkip_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTime.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lblTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTime.Location = new System.Drawing.Point(57, 10);
            this.lblTime.Margin = new System.Windows.Forms.Padding(0, 10, 20, 10);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(39, 32);
            this.lblTime.TabIndex = 7;
            this.lblTime.Text = "10秒";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTime.Visible = false;
            // 
            // pnlProgressBar
            // 
            this.pnlProgressBar.Controls.Add(this.ucProgressPanel);
            this.pnlProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProgressBar.Location = new System.Drawing.Point(116, 0);
            this.pnlProgressBar.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProgressBar.Name = "pnlProgressBar";
            this.pnlProgressBar.Size = new System.Drawing.Size(296, 52);
            this.pnlProgressBar.TabIndex = 8;
            this.pnlProgressBar.Resize += new System.EventHandler(this.pnlProgressBar_Resize);
            // 
            // ucProgressPanel
            // 
            this.ucProgressPanel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ucProgressPanel.CurrentTime = System.TimeSpan.Parse("00:00:00");
            this.ucProgressPanel.IsRecord = false;
            this.ucProgressPanel.Location = new System.Drawing.Point(20, 9);
            this.ucProgressPanel.Name = "ucProgressPanel";
            this.ucProgressPanel.Size = new System.Drawing.Size(275, 34);
            this.ucProgressPanel.StatusPicture = ((System.Drawing.Image)(resources.GetObject("ucProgressPanel.StatusPicture")));
            this.ucProgressPanel.TabIndex = 15;
            this.ucProgressPanel.TotalTime = System.TimeSpan.Parse("00:00:00");
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblStatus.Location = new System.Drawing.Point(20, 10);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(20, 10, 0, 10);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 32);
            this.lblStatus.TabIndex = 6;
            this.lblStatus.Text = "进度";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // timer
            // 
            this.timer.Interval = 300;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // UcProgressStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "UcProgressStatus";
            this.Size = new System.Drawing.Size(462, 52);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.pnlProgressBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Panel pnlProgressBar;
        private UcProgressPanel ucProgressPanel;
        private System.Windows.Forms.Label lbSkip;
    }
}

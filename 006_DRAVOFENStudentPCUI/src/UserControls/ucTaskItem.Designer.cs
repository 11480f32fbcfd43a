namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class ucTaskItem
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
            this.pnlContainer = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.picVip = new System.Windows.Forms.PictureBox();
            this.lbContent = new System.Windows.Forms.Label();
            this.picNew = new System.Windows.Forms.PictureBox();
            this.lbInvalidTime = new System.Windows.Forms.Label();
            this.lbTaskName = new System.Windows.Forms.Label();
            this.picType = new System.Windows.Forms.PictureBox();
            this.btnOper = new DRAVOFEN.Student.PC.UI.Components.StudentPCButton();
            this.pnlContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.BorderColor = System.Drawing.Color.FromArgb(225, 220, 220);
            this.pnlContainer.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlContainer.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlContainer.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlContainer.Controls.Add(this.flowLayoutPanel1);
            this.pnlContainer.Controls.Add(this.picNew);
            this.pnlContainer.Controls.Add(this.btnOper);
            this.pnlContainer.Controls.Add(this.lbInvalidTime);
            this.pnlContainer.Controls.Add(this.lbTaskName);
            this.pnlContainer.Controls.Add(this.picType);
            this.pnlContainer.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Radius = 20;
            this.pnlContainer.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlContainer.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlContainer.Size = new System.Drawing.Size(204, 230);
            this.pnlContainer.TabIndex = 1;
            this.pnlContainer.Click += new System.EventHandler(this.pnlContainer_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.picVip);
            this.flowLayoutPanel1.Controls.Add(this.lbContent);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(53, 136);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(85, 20);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // picVip
            // 
            this.picVip.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.charge;
            this.picVip.Location = new System.Drawing.Point(3, 3);
            this.picVip.Name = "picVip";
            this.picVip.Size = new System.Drawing.Size(10, 13);
            this.picVip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picVip.TabIndex = 3;
            this.picVip.TabStop = false;
            // 
            // lbContent
            // 
            this.lbContent.AutoEllipsis = true;
            this.lbContent.AutoSize = true;
            this.lbContent.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbContent.Location = new System.Drawing.Point(16, 0);
            this.lbContent.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new System.Drawing.Size(63, 17);
            this.lbContent.TabIndex = 1;
            this.lbContent.Text = "听说试卷1";
            this.lbContent.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picNew
            // 
            this.picNew.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._new;
            this.picNew.Location = new System.Drawing.Point(162, 9);
            this.picNew.Name = "picNew";
            this.picNew.Size = new System.Drawing.Size(33, 17);
            this.picNew.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picNew.TabIndex = 4;
            this.picNew.TabStop = false;
            // 
            // lbInvalidTime
            // 
            this.lbInvalidTime.AutoEllipsis = true;
            this.lbInvalidTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInvalidTime.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbInvalidTime.Location = new System.Drawing.Point(19, 156);
            this.lbInvalidTime.Name = "lbInvalidTime";
            this.lbInvalidTime.Size = new System.Drawing.Size(164, 20);
            this.lbInvalidTime.TabIndex = 1;
            this.lbInvalidTime.Text = "截止时间";
            this.lbInvalidTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTaskName
            // 
            this.lbTaskName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTaskName.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbTaskName.Location = new System.Drawing.Point(19, 113);
            this.lbTaskName.Name = "lbTaskName";
            this.lbTaskName.Size = new System.Drawing.Size(164, 20);
            this.lbTaskName.TabIndex = 1;
            this.lbTaskName.Text = "听说作业";
            this.lbTaskName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picType
            // 
            this.picType.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.zy_ts_icon;
            this.picType.Location = new System.Drawing.Point(39, 26);
            this.picType.Name = "picType";
            this.picType.Size = new System.Drawing.Size(126, 75);
            this.picType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picType.TabIndex = 0;
            this.picType.TabStop = false;
            // 
            // btnOper
            // 
            this.btnOper.BackColor = System.Drawing.Color.Transparent;
            this.btnOper.BaseColor = System.Drawing.Color.FromArgb(84, 180, 239);
            this.btnOper.BorderColor = System.Drawing.Color.Transparent;
            this.btnOper.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper.DownBack = null;
            this.btnOper.DownBaseColor = System.Drawing.Color.FromArgb(69, 171, 233);
            this.btnOper.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper.ForeColor = System.Drawing.Color.White;
            this.btnOper.InnerBorderColor = System.Drawing.Color.Transparent;
            this.btnOper.IsDrawGlass = false;
            this.btnOper.Location = new System.Drawing.Point(29, 179);
            this.btnOper.MouseBack = null;
            this.btnOper.MouseBaseColor = System.Drawing.Color.FromArgb(99, 191, 247);
            this.btnOper.Name = "btnOper";
            this.btnOper.NormlBack = null;
            this.btnOper.Radius = 15;
            this.btnOper.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnOper.Size = new System.Drawing.Size(146, 32);
            this.btnOper.TabIndex = 2;
            this.btnOper.Text = "开始做作业";
            this.btnOper.UseVisualStyleBackColor = false;
            this.btnOper.Click += new System.EventHandler(this.btnOper_Click);
            // 
            // ucTaskItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContainer);
            this.Name = "ucTaskItem";
            this.Size = new System.Drawing.Size(204, 230);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picType)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picType;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlContainer;
        private System.Windows.Forms.Label lbTaskName;
        private System.Windows.Forms.Label lbContent;
        private DRAVOFEN.Student.PC.UI.Components.StudentPCButton btnOper;
        private System.Windows.Forms.Label lbInvalidTime;
        private System.Windows.Forms.PictureBox picVip;
        private System.Windows.Forms.PictureBox picNew;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}

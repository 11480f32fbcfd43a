namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class QuestionView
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpItem = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpPic = new System.Windows.Forms.FlowLayoutPanel();
            this.picDesc = new System.Windows.Forms.PictureBox();
            this.pnlAudioPlay = new System.Windows.Forms.Panel();
            this.lable1 = new System.Windows.Forms.Label();
            this.btnPlay = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lblAudioText = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tlpMain.SuspendLayout();
            this.flpPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).BeginInit();
            this.pnlAudioPlay.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpItem
            // 
            this.tlpItem.AutoSize = true;
            this.tlpItem.ColumnCount = 1;
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpItem.Location = new System.Drawing.Point(10, 168);
            this.tlpItem.Margin = new System.Windows.Forms.Padding(0);
            this.tlpItem.Name = "tlpItem";
            this.tlpItem.Padding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.tlpItem.RowCount = 2;
            this.tlpItem.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItem.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItem.Size = new System.Drawing.Size(540, 308);
            this.tlpItem.TabIndex = 2;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpPic, 0, 3);
            this.tlpMain.Controls.Add(this.pnlAudioPlay, 0, 1);
            this.tlpMain.Controls.Add(this.tlpItem, 0, 4);
            this.tlpMain.Controls.Add(this.lblAudioText, 0, 2);
            this.tlpMain.Controls.Add(this.lblDescr, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tlpMain.Location = new System.Drawing.Point(0, 58);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(560, 476);
            this.tlpMain.TabIndex = 3;
            // 
            // flpPic
            // 
            this.flpPic.AutoSize = true;
            this.flpPic.Controls.Add(this.picDesc);
            this.flpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPic.Location = new System.Drawing.Point(10, 108);
            this.flpPic.Margin = new System.Windows.Forms.Padding(0);
            this.flpPic.Name = "flpPic";
            this.flpPic.Size = new System.Drawing.Size(540, 60);
            this.flpPic.TabIndex = 12;
            // 
            // picDesc
            // 
            this.picDesc.ErrorImage = null;
            this.picDesc.InitialImage = null;
            this.picDesc.Location = new System.Drawing.Point(0, 0);
            this.picDesc.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.picDesc.Name = "picDesc";
            this.picDesc.Size = new System.Drawing.Size(90, 50);
            this.picDesc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDesc.TabIndex = 6;
            this.picDesc.TabStop = false;
            // 
            // pnlAudioPlay
            // 
            this.pnlAudioPlay.AutoSize = true;
            this.pnlAudioPlay.Controls.Add(this.lable1);
            this.pnlAudioPlay.Controls.Add(this.btnPlay);
            this.pnlAudioPlay.Location = new System.Drawing.Point(10, 31);
            this.pnlAudioPlay.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlAudioPlay.Name = "pnlAudioPlay";
            this.pnlAudioPlay.Size = new System.Drawing.Size(111, 36);
            this.pnlAudioPlay.TabIndex = 13;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lable1.Location = new System.Drawing.Point(2, 8);
            this.lable1.Margin = new System.Windows.Forms.Padding(3);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(65, 20);
            this.lable1.TabIndex = 2;
            this.lable1.Text = "听力原文";
            // 
            // btnPlay
            // 
            this.btnPlay.AutoSize = false;
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.BorderColor = System.Drawing.Color.Empty;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.CustomTheme = null;
            this.btnPlay.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play;
            this.btnPlay.ForeImageSize = new System.Drawing.Size(30, 30);
            this.btnPlay.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnPlay.ForePathGetter = null;
            this.btnPlay.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnPlay.Image = null;
            this.btnPlay.Location = new System.Drawing.Point(78, 3);
            this.btnPlay.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(167)))), ((int)(((byte)(39)))));
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.RoundedRadius = 30;
            this.btnPlay.Size = new System.Drawing.Size(30, 30);
            this.btnPlay.SpaceBetweenPathAndText = 0;
            this.btnPlay.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Custom;
            this.btnPlay.TabIndex = 11;
            this.btnPlay.TextColor = System.Drawing.Color.Empty;
            this.btnPlay.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblAudioText
            // 
            this.lblAudioText.AutoSize = true;
            this.lblAudioText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblAudioText.Location = new System.Drawing.Point(12, 77);
            this.lblAudioText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 10);
            this.lblAudioText.Name = "lblAudioText";
            this.lblAudioText.Size = new System.Drawing.Size(74, 21);
            this.lblAudioText.TabIndex = 14;
            this.lblAudioText.Text = "听力原文";
            // 
            // lblDescr
            // 
            this.lblDescr.AutoSize = true;
            this.lblDescr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDescr.Location = new System.Drawing.Point(12, 0);
            this.lblDescr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 10);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(106, 21);
            this.lblDescr.TabIndex = 1;
            this.lblDescr.Text = "听下面一回答";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.lblTitle);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(560, 57);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 16);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 16, 10, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(196, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "一、听后选择（10分）";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 1);
            this.panel1.TabIndex = 5;
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // QuestionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Name = "QuestionView";
            this.Size = new System.Drawing.Size(560, 534);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpPic.ResumeLayout(false);
            this.flpPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).EndInit();
            this.pnlAudioPlay.ResumeLayout(false);
            this.pnlAudioPlay.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpItem;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private System.Windows.Forms.Label lblDescr;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flpPic;
        private System.Windows.Forms.PictureBox picDesc;
        private System.Windows.Forms.Label lable1;
        private DRAVOFEN.UI.Custom.DravofenButton btnPlay;
        private System.Windows.Forms.Panel pnlAudioPlay;
        private System.Windows.Forms.Label lblAudioText;
        private System.Windows.Forms.Timer timer1;
    }
}

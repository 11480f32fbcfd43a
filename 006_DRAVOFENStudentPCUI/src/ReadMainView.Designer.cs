namespace DRAVOFEN.Student.PC.UI
{
    partial class ReadMainView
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadMainView));
            this.pnlTop = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnCard = new DRAVOFEN.UI.Custom.DravofenButton();
            this.dravofenProgressBar1 = new DRAVOFEN.UI.Custom.DravofenProgressBar();
            this.lbProgress = new DRAVOFEN.Student.PC.UI.Custom.CustomLabel();
            this.pnlLeft = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flpLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.ucReadMenu1 = new DRAVOFEN.Student.PC.UI.ucReadMenu();
            this.pnlRight = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlPronunciation = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flpResult = new System.Windows.Forms.FlowLayoutPanel();
            this.lbMsg = new System.Windows.Forms.Label();
            this.lbTip = new System.Windows.Forms.Label();
            this.picLevel = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.tbTitle = new DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox();
            this.lbRemark = new System.Windows.Forms.Label();
            this.trtDesc = new DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox();
            this.ucShowScoreTypeButton1 = new DRAVOFEN.Student.PC.UI.UserControls.UcShowScoreTypeButton();
            this.picHelp = new DRAVOFEN.UI.Custom.DravofenPictureBox(this.components);
            this.pnlBottom = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.audioHandler1 = new DRAVOFEN.Student.PC.UI.Components.AudioHandler();
            this.btnLast = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnNext = new DRAVOFEN.UI.Custom.DravofenButton();
            this.dravofenContent = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlTop.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.flpLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlPronunciation.SuspendLayout();
            this.flpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.dravofenContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BorderColor = System.Drawing.Color.Silver;
            this.pnlTop.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlTop.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlTop.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlTop.Controls.Add(this.btnCard);
            this.pnlTop.Controls.Add(this.dravofenProgressBar1);
            this.pnlTop.Controls.Add(this.lbProgress);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(11, 42);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Radius = 8;
            this.pnlTop.RadiusBackColor = System.Drawing.Color.White;
            this.pnlTop.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlTop.Size = new System.Drawing.Size(958, 48);
            this.pnlTop.TabIndex = 0;
            // 
            // btnCard
            // 
            this.btnCard.AutoSize = false;
            this.btnCard.BackColor = System.Drawing.Color.Transparent;
            this.btnCard.BorderColor = System.Drawing.Color.Empty;
            this.btnCard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCard.CustomTheme = null;
            this.btnCard.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.list_o;
            this.btnCard.ForeImageSize = new System.Drawing.Size(14, 12);
            this.btnCard.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnCard.ForePathGetter = null;
            this.btnCard.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnCard.Image = null;
            this.btnCard.Location = new System.Drawing.Point(817, 8);
            this.btnCard.MainColor = System.Drawing.Color.DeepSkyBlue;
            this.btnCard.Name = "btnCard";
            this.btnCard.RoundedRadius = 12;
            this.btnCard.Size = new System.Drawing.Size(91, 33);
            this.btnCard.SpaceBetweenPathAndText = 0;
            this.btnCard.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Radius;
            this.btnCard.TabIndex = 2;
            this.btnCard.Text = "答题卡";
            this.btnCard.TextColor = System.Drawing.Color.White;
            this.btnCard.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCard.UseVisualStyleBackColor = false;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // dravofenProgressBar1
            // 
            this.dravofenProgressBar1.BarBackColor = System.Drawing.Color.FromArgb(202, 202, 202);
            this.dravofenProgressBar1.BarForeColor = System.Drawing.Color.FromArgb(5, 128, 228);
            this.dravofenProgressBar1.Location = new System.Drawing.Point(119, 19);
            this.dravofenProgressBar1.Name = "dravofenProgressBar1";
            this.dravofenProgressBar1.Size = new System.Drawing.Size(647, 10);
            this.dravofenProgressBar1.TabIndex = 1;
            this.dravofenProgressBar1.Value = 0F;
            // 
            // lbProgress
            // 
            this.lbProgress.AutoSize = true;
            this.lbProgress.Location = new System.Drawing.Point(28, 18);
            this.lbProgress.Multiline = false;
            this.lbProgress.Name = "lbProgress";
            this.lbProgress.Size = new System.Drawing.Size(59, 12);
            this.lbProgress.TabIndex = 0;
            this.lbProgress.Text = "跟读 1/10";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.Transparent;
            this.pnlLeft.BorderColor = System.Drawing.Color.Silver;
            this.pnlLeft.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlLeft.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlLeft.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlLeft.Controls.Add(this.flpLeft);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 5);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Padding = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.pnlLeft.Radius = 8;
            this.pnlLeft.RadiusBackColor = System.Drawing.Color.White;
            this.pnlLeft.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlLeft.Size = new System.Drawing.Size(290, 463);
            this.pnlLeft.TabIndex = 1;
            // 
            // flpLeft
            // 
            this.flpLeft.AutoScroll = true;
            this.flpLeft.BackColor = System.Drawing.Color.Transparent;
            this.flpLeft.Controls.Add(this.ucReadMenu1);
            this.flpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpLeft.Location = new System.Drawing.Point(0, 5);
            this.flpLeft.Name = "flpLeft";
            this.flpLeft.Size = new System.Drawing.Size(287, 455);
            this.flpLeft.TabIndex = 0;
            this.flpLeft.WrapContents = false;
            // 
            // ucReadMenu1
            // 
            this.ucReadMenu1.BackColor = System.Drawing.Color.White;
            this.ucReadMenu1.Checked = false;
            this.ucReadMenu1.Location = new System.Drawing.Point(3, 3);
            this.ucReadMenu1.Name = "ucReadMenu1";
            this.ucReadMenu1.Size = new System.Drawing.Size(265, 41);
            this.ucReadMenu1.TabIndex = 8;
            // 
            // pnlRight
            // 
            this.pnlRight.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRight.BackColor = System.Drawing.Color.Transparent;
            this.pnlRight.BorderColor = System.Drawing.Color.Silver;
            this.pnlRight.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlRight.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlRight.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlRight.Controls.Add(this.tableLayoutPanel1);
            this.pnlRight.Controls.Add(this.ucShowScoreTypeButton1);
            this.pnlRight.Controls.Add(this.picHelp);
            this.pnlRight.Location = new System.Drawing.Point(293, 5);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(0, 30, 0, 0);
            this.pnlRight.Radius = 8;
            this.pnlRight.RadiusBackColor = System.Drawing.Color.White;
            this.pnlRight.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlRight.Size = new System.Drawing.Size(665, 463);
            this.pnlRight.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.pnlPronunciation, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbTitle, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbRemark, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.trtDesc, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(665, 433);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // pnlPronunciation
            // 
            this.pnlPronunciation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pnlPronunciation.BorderColor = System.Drawing.Color.Empty;
            this.pnlPronunciation.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlPronunciation.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlPronunciation.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlPronunciation.Controls.Add(this.flpResult);
            this.pnlPronunciation.Controls.Add(this.lbTip);
            this.pnlPronunciation.Controls.Add(this.picLevel);
            this.pnlPronunciation.Location = new System.Drawing.Point(124, 228);
            this.pnlPronunciation.Name = "pnlPronunciation";
            this.pnlPronunciation.Radius = 10;
            this.pnlPronunciation.RadiusBackColor = System.Drawing.Color.FromArgb(231, 245, 230);
            this.pnlPronunciation.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlPronunciation.Size = new System.Drawing.Size(416, 111);
            this.pnlPronunciation.TabIndex = 25;
            this.pnlPronunciation.Visible = false;
            // 
            // flpResult
            // 
            this.flpResult.Controls.Add(this.lbMsg);
            this.flpResult.Location = new System.Drawing.Point(81, 48);
            this.flpResult.Name = "flpResult";
            this.flpResult.Size = new System.Drawing.Size(332, 47);
            this.flpResult.TabIndex = 22;
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = System.Drawing.Color.DimGray;
            this.lbMsg.Location = new System.Drawing.Point(3, 6);
            this.lbMsg.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(135, 20);
            this.lbMsg.TabIndex = 23;
            this.lbMsg.Text = "您的发音非常完美。";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lbTip
            // 
            this.lbTip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbTip.AutoSize = true;
            this.lbTip.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(0)))));
            this.lbTip.Location = new System.Drawing.Point(81, 27);
            this.lbTip.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(256, 21);
            this.lbTip.TabIndex = 21;
            this.lbTip.Text = "Your pronunciation is excellent !";
            // 
            // picLevel
            // 
            this.picLevel.BorderColor = System.Drawing.Color.Empty;
            this.picLevel.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.picLevel.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.picLevel.BorderWidth = new System.Windows.Forms.Padding(0);
            this.picLevel.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.great;
            this.picLevel.Location = new System.Drawing.Point(1, 27);
            this.picLevel.Name = "picLevel";
            this.picLevel.Radius = 0;
            this.picLevel.RadiusBackColor = System.Drawing.Color.Empty;
            this.picLevel.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.picLevel.Size = new System.Drawing.Size(56, 56);
            this.picLevel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLevel.TabIndex = 0;
            this.picLevel.TabStop = false;
            // 
            // tbTitle
            // 
            this.tbTitle.BackColor = System.Drawing.Color.White;
            this.tbTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTitle.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tbTitle.ForeColor = System.Drawing.Color.Black;
            this.tbTitle.IsTextCenter = true;
            this.tbTitle.Location = new System.Drawing.Point(10, 23);
            this.tbTitle.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.ReadOnly = true;
            this.tbTitle.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.tbTitle.Size = new System.Drawing.Size(645, 106);
            this.tbTitle.TabIndex = 2;
            this.tbTitle.Text = "An English fisherman wishes to get a foolish fish for a cold dish.";
            // 
            // lbRemark
            // 
            this.lbRemark.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbRemark.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.ForeColor = System.Drawing.Color.DimGray;
            this.lbRemark.Location = new System.Drawing.Point(3, 173);
            this.lbRemark.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new System.Drawing.Size(659, 52);
            this.lbRemark.TabIndex = 22;
            this.lbRemark.Text = "查看释义";
            this.lbRemark.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbRemark.Click += new System.EventHandler(this.lbRemark_Click);
            // 
            // trtDesc
            // 
            this.trtDesc.BackColor = System.Drawing.Color.White;
            this.trtDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trtDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trtDesc.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.trtDesc.ForeColor = System.Drawing.Color.Black;
            this.trtDesc.IsTextCenter = true;
            this.trtDesc.Location = new System.Drawing.Point(3, 135);
            this.trtDesc.Name = "trtDesc";
            this.trtDesc.ReadOnly = true;
            this.trtDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.trtDesc.Size = new System.Drawing.Size(659, 29);
            this.trtDesc.TabIndex = 26;
            this.trtDesc.Text = "/biː/";
            // 
            // ucShowScoreTypeButton1
            // 
            this.ucShowScoreTypeButton1.BackColor = System.Drawing.Color.Transparent;
            this.ucShowScoreTypeButton1.Location = new System.Drawing.Point(516, 2);
            this.ucShowScoreTypeButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucShowScoreTypeButton1.Name = "ucShowScoreTypeButton1";
            this.ucShowScoreTypeButton1.ShowPronType = DRAVOFEN.Student.PC.Model.ShowScore.错误音素;
            this.ucShowScoreTypeButton1.Size = new System.Drawing.Size(114, 26);
            this.ucShowScoreTypeButton1.TabIndex = 1;
            this.ucShowScoreTypeButton1.Visible = false;
            // 
            // picHelp
            // 
            this.picHelp.BorderColor = System.Drawing.Color.Empty;
            this.picHelp.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.picHelp.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.picHelp.BorderWidth = new System.Windows.Forms.Padding(0);
            this.picHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picHelp.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.ques_2x;
            this.picHelp.Location = new System.Drawing.Point(645, 8);
            this.picHelp.Name = "picHelp";
            this.picHelp.Radius = 0;
            this.picHelp.RadiusBackColor = System.Drawing.Color.Empty;
            this.picHelp.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.picHelp.Size = new System.Drawing.Size(14, 14);
            this.picHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHelp.TabIndex = 0;
            this.picHelp.TabStop = false;
            this.picHelp.Click += new System.EventHandler(this.picHelp_Click);
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.BorderColor = System.Drawing.Color.Silver;
            this.pnlBottom.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlBottom.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.pnlBottom.BorderWidth = new System.Windows.Forms.Padding(1);
            this.pnlBottom.Controls.Add(this.audioHandler1);
            this.pnlBottom.Controls.Add(this.btnLast);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(11, 563);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Radius = 8;
            this.pnlBottom.RadiusBackColor = System.Drawing.Color.White;
            this.pnlBottom.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlBottom.Size = new System.Drawing.Size(958, 106);
            this.pnlBottom.TabIndex = 3;
            // 
            // audioHandler1
            // 
            this.audioHandler1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.audioHandler1.BackColor = System.Drawing.Color.Transparent;
            this.audioHandler1.Location = new System.Drawing.Point(366, 5);
            this.audioHandler1.Name = "audioHandler1";
            this.audioHandler1.Size = new System.Drawing.Size(226, 96);
            this.audioHandler1.TabIndex = 26;
            // 
            // btnLast
            // 
            this.btnLast.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnLast.AutoSize = false;
            this.btnLast.BackColor = System.Drawing.Color.Transparent;
            this.btnLast.BorderColor = System.Drawing.Color.Empty;
            this.btnLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLast.CustomTheme = null;
            this.btnLast.ForeImage = null;
            this.btnLast.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnLast.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnLast.ForePathGetter = null;
            this.btnLast.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnLast.Image = null;
            this.btnLast.Location = new System.Drawing.Point(247, 46);
            this.btnLast.MainColor = System.Drawing.Color.Empty;
            this.btnLast.Name = "btnLast";
            this.btnLast.RoundedRadius = 8;
            this.btnLast.Size = new System.Drawing.Size(81, 30);
            this.btnLast.SpaceBetweenPathAndText = 0;
            this.btnLast.TabIndex = 25;
            this.btnLast.Text = "< 上一题";
            this.btnLast.TextColor = System.Drawing.Color.Empty;
            this.btnLast.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.AutoSize = false;
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.BorderColor = System.Drawing.Color.Empty;
            this.btnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNext.CustomTheme = null;
            this.btnNext.ForeImage = null;
            this.btnNext.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnNext.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnNext.ForePathGetter = null;
            this.btnNext.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnNext.Image = null;
            this.btnNext.Location = new System.Drawing.Point(630, 46);
            this.btnNext.MainColor = System.Drawing.Color.Empty;
            this.btnNext.Name = "btnNext";
            this.btnNext.RoundedRadius = 8;
            this.btnNext.Size = new System.Drawing.Size(81, 30);
            this.btnNext.SpaceBetweenPathAndText = 0;
            this.btnNext.TabIndex = 24;
            this.btnNext.Text = "下一题 >";
            this.btnNext.TextColor = System.Drawing.Color.Empty;
            this.btnNext.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // dravofenContent
            // 
            this.dravofenContent.BorderColor = System.Drawing.Color.Empty;
            this.dravofenContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenContent.BorderType = Gdu.WinFormUI.ButtonBorderType.None;
            this.dravofenContent.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenContent.Controls.Add(this.pnlLeft);
            this.dravofenContent.Controls.Add(this.pnlRight);
            this.dravofenContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenContent.Location = new System.Drawing.Point(11, 90);
            this.dravofenContent.Name = "dravofenContent";
            this.dravofenContent.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.dravofenContent.Radius = 0;
            this.dravofenContent.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenContent.Size = new System.Drawing.Size(958, 473);
            this.dravofenContent.TabIndex = 4;
            // 
            // ReadMainView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(980, 680);
            this.Controls.Add(this.dravofenContent);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReadMainView";
            this.Padding = new System.Windows.Forms.Padding(5, 8, 5, 5);
            this.Resizable = false;
            this.ShadowWidth = 0;
            this.SideResizeWidth = 0;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "音标训练";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmReadMain_FormClosed);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlLeft.ResumeLayout(false);
            this.flpLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlPronunciation.ResumeLayout(false);
            this.pnlPronunciation.PerformLayout();
            this.flpResult.ResumeLayout(false);
            this.flpResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHelp)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.dravofenContent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DRAVOFEN.UI.Custom.DravofenPanel pnlTop;
        private DRAVOFEN.Student.PC.UI.Custom.CustomLabel lbProgress;
        private DRAVOFEN.UI.Custom.DravofenProgressBar dravofenProgressBar1;
        private DRAVOFEN.UI.Custom.DravofenButton btnCard;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlLeft;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlRight;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlBottom;
        private DRAVOFEN.UI.Custom.DravofenButton btnLast;
        private DRAVOFEN.UI.Custom.DravofenButton btnNext;
        private DRAVOFEN.UI.Custom.DravofenPictureBox picHelp;
        private System.Windows.Forms.FlowLayoutPanel flpLeft;
        private System.Windows.Forms.Label lbRemark;
        private DRAVOFEN.Student.PC.UI.Components.AudioHandler audioHandler1;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlPronunciation;
        private DRAVOFEN.UI.Custom.DravofenPictureBox picLevel;
        private System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.FlowLayoutPanel flpResult;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Custom.DravofenRichTextBox tbTitle;
        private UserControls.UcShowScoreTypeButton ucShowScoreTypeButton1;
        private Custom.DravofenRichTextBox trtDesc;
        private ucReadMenu ucReadMenu1;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenContent;
    }
}

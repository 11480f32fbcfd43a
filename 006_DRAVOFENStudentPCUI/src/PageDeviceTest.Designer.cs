namespace DRAVOFEN.Student.PC.UI
{
    public partial class PageDeviceTest : View2
    {
        /// <summary>
        /// Stays null unless a component needing a container is added, so Dispose checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private DRAVOFEN.UI.Custom.DravofenPanel tskpnl;
        private DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus ucProgressStatus;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Added first to a right-to-left flow, so it sits rightmost. Hidden until a recording
        /// finishes.
        /// </summary>
        private DRAVOFEN.UI.Custom.DravofenButton btnStartExam;
        /// <summary>
        /// Hidden at start; shown once the student confirms the sample played.
        /// </summary>
        private DRAVOFEN.UI.Custom.DravofenButton btnStartRecord;
        private DRAVOFEN.UI.Custom.DravofenPanel panel5;
        /// <summary>
        /// Shares dravofenBtnPlay_Click, so both buttons toggle the same sample playback.
        /// </summary>
        private DRAVOFEN.UI.Custom.DravofenButton btnPlayDefault;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private DRAVOFEN.UI.Custom.DravofenButton dravofenBtnPlay;
        private DRAVOFEN.UI.Custom.DravofenButton dravofenBtnOk;
        private DRAVOFEN.UI.Custom.DravofenButton dravofenBtnRecoredPlay;

        /// <summary>
        /// Every container's layout is suspended before its properties are set and resumed at the
        /// end, so each one lays out once.
        /// </summary>
        private void InitializeComponent()
        {
            dravofenPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel5 = new DRAVOFEN.UI.Custom.DravofenPanel();
            btnPlayDefault = new DRAVOFEN.UI.Custom.DravofenButton();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            panel6 = new System.Windows.Forms.Panel();
            label10 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            panel7 = new System.Windows.Forms.Panel();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            label11 = new System.Windows.Forms.Label();
            panel8 = new System.Windows.Forms.Panel();
            pictureBox3 = new System.Windows.Forms.PictureBox();
            label12 = new System.Windows.Forms.Label();
            panel9 = new System.Windows.Forms.Panel();
            pictureBox4 = new System.Windows.Forms.PictureBox();
            label13 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            btnStartExam = new DRAVOFEN.UI.Custom.DravofenButton();
            dravofenBtnRecoredPlay = new DRAVOFEN.UI.Custom.DravofenButton();
            btnStartRecord = new DRAVOFEN.UI.Custom.DravofenButton();
            dravofenBtnOk = new DRAVOFEN.UI.Custom.DravofenButton();
            dravofenBtnPlay = new DRAVOFEN.UI.Custom.DravofenButton();
            dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            label5 = new System.Windows.Forms.Label();
            tskpnl = new DRAVOFEN.UI.Custom.DravofenPanel();
            ucProgressStatus = new DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus();
            dravofenPanel2.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            panel5.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            panel8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).BeginInit();
            panel1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            dravofenPanel1.SuspendLayout();
            tskpnl.SuspendLayout();
            SuspendLayout();
            // 
            // dravofenPanel2
            // 
            dravofenPanel2.AutoScroll = true;
            dravofenPanel2.BackColor = System.Drawing.Color.Transparent;
            dravofenPanel2.BorderColor = System.Drawing.Color.Empty;
            dravofenPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            dravofenPanel2.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            dravofenPanel2.BorderWidth = new System.Windows.Forms.Padding(0);
            dravofenPanel2.Controls.Add(tableLayoutPanel2);
            dravofenPanel2.Controls.Add(panel1);
            dravofenPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            dravofenPanel2.Location = new System.Drawing.Point(0, 40);
            dravofenPanel2.Name = "dravofenPanel2";
            dravofenPanel2.Radius = 0;
            dravofenPanel2.RadiusBackColor = System.Drawing.Color.Empty;
            dravofenPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            dravofenPanel2.Size = new System.Drawing.Size(750, 462);
            dravofenPanel2.TabIndex = 12;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
            tableLayoutPanel2.Controls.Add(panel5, 0, 3);
            tableLayoutPanel2.Controls.Add(label6, 0, 1);
            tableLayoutPanel2.Controls.Add(label7, 0, 2);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 4;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
            tableLayoutPanel2.Size = new System.Drawing.Size(750, 402);
            tableLayoutPanel2.TabIndex = 10;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.Color.Transparent;
            panel5.BorderColor = System.Drawing.Color.Empty;
            panel5.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            panel5.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            panel5.BorderWidth = new System.Windows.Forms.Padding(0);
            panel5.Controls.Add(btnPlayDefault);
            panel5.Controls.Add(label8);
            panel5.Controls.Add(label9);
            panel5.Location = new System.Drawing.Point(45, 255);
            panel5.Margin = new System.Windows.Forms.Padding(45, 0, 0, 0);
            panel5.Name = "panel5";
            panel5.Radius = 20;
            panel5.RadiusBackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            panel5.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            panel5.Size = new System.Drawing.Size(635, 136);
            panel5.TabIndex = 9;
            // 
            // btnPlayDefault
            // 
            btnPlayDefault.AutoSize = false;
            btnPlayDefault.BackColor = System.Drawing.Color.Transparent;
            btnPlayDefault.BorderColor = System.Drawing.Color.Empty;
            btnPlayDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            btnPlayDefault.CustomTheme = null;
            btnPlayDefault.ForeImage = DRAVOFEN.Student.PC.UI.Properties.Resources.play;
            btnPlayDefault.ForeImageSize = new System.Drawing.Size(30, 30);
            btnPlayDefault.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnPlayDefault.ForePathGetter = null;
            btnPlayDefault.ForePathSize = new System.Drawing.Size(0, 0);
            btnPlayDefault.Image = null;
            btnPlayDefault.Location = new System.Drawing.Point(256, 55);
            btnPlayDefault.MainColor = System.Drawing.Color.FromArgb(255, 167, 39);
            btnPlayDefault.Name = "btnPlayDefault";
            btnPlayDefault.RoundedRadius = 30;
            btnPlayDefault.Size = new System.Drawing.Size(30, 30);
            btnPlayDefault.SpaceBetweenPathAndText = 0;
            btnPlayDefault.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Circle;
            btnPlayDefault.TabIndex = 0;
            btnPlayDefault.TextColor = System.Drawing.Color.Empty;
            btnPlayDefault.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            btnPlayDefault.UseVisualStyleBackColor = true;
            btnPlayDefault.Click += new System.EventHandler(dravofenBtnPlay_Click);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new System.Drawing.Font("微软雅黑", 13.5f);
            label8.Location = new System.Drawing.Point(25, 25);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(109, 24);
            label8.TabIndex = 7;
            label8.Text = "-Hi，Helen.";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("微软雅黑", 13.5f);
            label9.ForeColor = System.Drawing.SystemColors.ControlText;
            label9.Location = new System.Drawing.Point(25, 59);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(169, 24);
            label9.TabIndex = 8;
            label9.Text = "-Long time no see.";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("微软雅黑", 13.5f);
            label6.Location = new System.Drawing.Point(15, 196);
            label6.Margin = new System.Windows.Forms.Padding(15, 0, 3, 10);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(82, 24);
            label6.TabIndex = 5;
            label6.Text = "放音测试";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            label7.ForeColor = System.Drawing.Color.FromArgb(41, 146, 232);
            label7.Location = new System.Drawing.Point(45, 230);
            label7.Margin = new System.Windows.Forms.Padding(45, 0, 3, 5);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(261, 20);
            label7.TabIndex = 6;
            label7.Text = "点击下方的播放按钮，你将听到以下内容";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            flowLayoutPanel1.Controls.Add(panel6);
            flowLayoutPanel1.Controls.Add(panel7);
            flowLayoutPanel1.Controls.Add(panel8);
            flowLayoutPanel1.Controls.Add(panel9);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 5);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 5, 0, 30);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(750, 161);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // panel6
            // 
            panel6.AutoSize = true;
            panel6.Controls.Add(label10);
            panel6.Controls.Add(pictureBox1);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(55, 0);
            panel6.Margin = new System.Windows.Forms.Padding(55, 0, 0, 0);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(113, 161);
            panel6.TabIndex = 1;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            label10.ForeColor = System.Drawing.Color.FromArgb(102, 189, 106);
            label10.Location = new System.Drawing.Point(24, 141);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(65, 20);
            label10.TabIndex = 1;
            label10.Text = "正确戴法";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.正确戴法;
            pictureBox1.Location = new System.Drawing.Point(0, 0);
            pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(113, 134);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // panel7
            // 
            panel7.AutoSize = true;
            panel7.Controls.Add(pictureBox2);
            panel7.Controls.Add(label11);
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(223, 0);
            panel7.Margin = new System.Windows.Forms.Padding(55, 0, 0, 0);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(121, 161);
            panel7.TabIndex = 4;
            // 
            // pictureBox2
            // 
            pictureBox2.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.不要用手触碰话筒;
            pictureBox2.Location = new System.Drawing.Point(4, 0);
            pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(113, 134);
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox2.TabIndex = 2;
            pictureBox2.TabStop = false;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            label11.ForeColor = System.Drawing.Color.FromArgb(238, 50, 73);
            label11.Location = new System.Drawing.Point(0, 141);
            label11.Margin = new System.Windows.Forms.Padding(0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(121, 20);
            label11.TabIndex = 1;
            label11.Text = "不要用手触碰话筒";
            // 
            // panel8
            // 
            panel8.AutoSize = true;
            panel8.Controls.Add(pictureBox3);
            panel8.Controls.Add(label12);
            panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            panel8.Location = new System.Drawing.Point(399, 0);
            panel8.Margin = new System.Windows.Forms.Padding(55, 0, 0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(113, 161);
            panel8.TabIndex = 5;
            // 
            // pictureBox3
            // 
            pictureBox3.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.话筒距离太远;
            pictureBox3.Location = new System.Drawing.Point(0, 0);
            pictureBox3.Margin = new System.Windows.Forms.Padding(0);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new System.Drawing.Size(113, 134);
            pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox3.TabIndex = 3;
            pictureBox3.TabStop = false;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            label12.ForeColor = System.Drawing.Color.FromArgb(238, 50, 73);
            label12.Location = new System.Drawing.Point(10, 141);
            label12.Margin = new System.Windows.Forms.Padding(0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(93, 20);
            label12.TabIndex = 1;
            label12.Text = "话筒距离太远";
            // 
            // panel9
            // 
            panel9.AutoSize = true;
            panel9.Controls.Add(pictureBox4);
            panel9.Controls.Add(label13);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(567, 0);
            panel9.Margin = new System.Windows.Forms.Padding(55, 0, 0, 0);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(113, 161);
            panel9.TabIndex = 6;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.话筒距离太近;
            pictureBox4.Location = new System.Drawing.Point(0, 0);
            pictureBox4.Margin = new System.Windows.Forms.Padding(0);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(113, 134);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 4;
            pictureBox4.TabStop = false;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Font = new System.Drawing.Font("微软雅黑", 10.5f);
            label13.ForeColor = System.Drawing.Color.FromArgb(238, 50, 73);
            label13.Location = new System.Drawing.Point(10, 141);
            label13.Margin = new System.Windows.Forms.Padding(0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(93, 20);
            label13.TabIndex = 1;
            label13.Text = "话筒距离太近";
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(flowLayoutPanel2);
            panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel1.Location = new System.Drawing.Point(0, 408);
            panel1.Margin = new System.Windows.Forms.Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(750, 54);
            panel1.TabIndex = 12;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.Controls.Add(btnStartExam);
            flowLayoutPanel2.Controls.Add(dravofenBtnRecoredPlay);
            flowLayoutPanel2.Controls.Add(btnStartRecord);
            flowLayoutPanel2.Controls.Add(dravofenBtnOk);
            flowLayoutPanel2.Controls.Add(dravofenBtnPlay);
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(750, 54);
            flowLayoutPanel2.TabIndex = 16;
            // 
            // btnStartExam
            // 
            btnStartExam.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnStartExam.AutoSize = false;
            btnStartExam.BackColor = System.Drawing.Color.Transparent;
            btnStartExam.BorderColor = System.Drawing.Color.Empty;
            btnStartExam.Cursor = System.Windows.Forms.Cursors.Hand;
            btnStartExam.CustomTheme = null;
            btnStartExam.ForeImage = null;
            btnStartExam.ForeImageSize = new System.Drawing.Size(0, 0);
            btnStartExam.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnStartExam.ForePathGetter = null;
            btnStartExam.ForePathSize = new System.Drawing.Size(0, 0);
            btnStartExam.Image = null;
            btnStartExam.Location = new System.Drawing.Point(653, 3);
            btnStartExam.MainColor = System.Drawing.Color.Empty;
            btnStartExam.Name = "btnStartExam";
            btnStartExam.RoundedRadius = 32;
            btnStartExam.Size = new System.Drawing.Size(94, 32);
            btnStartExam.SpaceBetweenPathAndText = 0;
            btnStartExam.TabIndex = 4;
            btnStartExam.Text = "准备就绪";
            btnStartExam.TextColor = System.Drawing.Color.Empty;
            btnStartExam.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            btnStartExam.UseVisualStyleBackColor = true;
            btnStartExam.Visible = false;
            btnStartExam.Click += new System.EventHandler(btnStartExam_Click);
            // 
            // dravofenBtnRecoredPlay
            // 
            dravofenBtnRecoredPlay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dravofenBtnRecoredPlay.AutoSize = false;
            dravofenBtnRecoredPlay.BackColor = System.Drawing.Color.Transparent;
            dravofenBtnRecoredPlay.BorderColor = System.Drawing.Color.Empty;
            dravofenBtnRecoredPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            dravofenBtnRecoredPlay.CustomTheme = null;
            dravofenBtnRecoredPlay.ForeImage = null;
            dravofenBtnRecoredPlay.ForeImageSize = new System.Drawing.Size(0, 0);
            dravofenBtnRecoredPlay.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            dravofenBtnRecoredPlay.ForePathGetter = null;
            dravofenBtnRecoredPlay.ForePathSize = new System.Drawing.Size(0, 0);
            dravofenBtnRecoredPlay.Image = null;
            dravofenBtnRecoredPlay.Location = new System.Drawing.Point(545, 3);
            dravofenBtnRecoredPlay.MainColor = System.Drawing.Color.Empty;
            dravofenBtnRecoredPlay.Name = "dravofenBtnRecoredPlay";
            dravofenBtnRecoredPlay.RoundedRadius = 32;
            dravofenBtnRecoredPlay.Size = new System.Drawing.Size(102, 32);
            dravofenBtnRecoredPlay.SpaceBetweenPathAndText = 0;
            dravofenBtnRecoredPlay.TabIndex = 3;
            dravofenBtnRecoredPlay.Text = "录音播放";
            dravofenBtnRecoredPlay.TextColor = System.Drawing.Color.Empty;
            dravofenBtnRecoredPlay.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            dravofenBtnRecoredPlay.UseVisualStyleBackColor = true;
            dravofenBtnRecoredPlay.Visible = false;
            dravofenBtnRecoredPlay.Click += new System.EventHandler(dravofenBtnRecoredPlay_Click);
            // 
            // btnStartRecord
            // 
            btnStartRecord.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnStartRecord.AutoSize = false;
            btnStartRecord.BackColor = System.Drawing.Color.Transparent;
            btnStartRecord.BorderColor = System.Drawing.Color.Empty;
            btnStartRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            btnStartRecord.CustomTheme = null;
            btnStartRecord.ForeImage = null;
            btnStartRecord.ForeImageSize = new System.Drawing.Size(0, 0);
            btnStartRecord.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnStartRecord.ForePathGetter = null;
            btnStartRecord.ForePathSize = new System.Drawing.Size(0, 0);
            btnStartRecord.Image = null;
            btnStartRecord.Location = new System.Drawing.Point(444, 3);
            btnStartRecord.MainColor = System.Drawing.Color.Empty;
            btnStartRecord.Name = "btnStartRecord";
            btnStartRecord.RoundedRadius = 32;
            btnStartRecord.Size = new System.Drawing.Size(95, 32);
            btnStartRecord.SpaceBetweenPathAndText = 0;
            btnStartRecord.TabIndex = 2;
            btnStartRecord.Text = "录音";
            btnStartRecord.TextColor = System.Drawing.Color.Empty;
            btnStartRecord.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            btnStartRecord.UseVisualStyleBackColor = true;
            btnStartRecord.Visible = false;
            btnStartRecord.Click += new System.EventHandler(btnStartRecord_Click);
            // 
            // dravofenBtnOk
            // 
            dravofenBtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dravofenBtnOk.AutoSize = false;
            dravofenBtnOk.BackColor = System.Drawing.Color.Transparent;
            dravofenBtnOk.BorderColor = System.Drawing.Color.Empty;
            dravofenBtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            dravofenBtnOk.CustomTheme = null;
            dravofenBtnOk.ForeImage = null;
            dravofenBtnOk.ForeImageSize = new System.Drawing.Size(0, 0);
            dravofenBtnOk.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            dravofenBtnOk.ForePathGetter = null;
            dravofenBtnOk.ForePathSize = new System.Drawing.Size(0, 0);
            dravofenBtnOk.Image = null;
            dravofenBtnOk.Location = new System.Drawing.Point(327, 3);
            dravofenBtnOk.MainColor = System.Drawing.Color.Empty;
            dravofenBtnOk.Name = "dravofenBtnOk";
            dravofenBtnOk.RoundedRadius = 32;
            dravofenBtnOk.Size = new System.Drawing.Size(111, 32);
            dravofenBtnOk.SpaceBetweenPathAndText = 0;
            dravofenBtnOk.TabIndex = 1;
            dravofenBtnOk.Text = "测试好了";
            dravofenBtnOk.TextColor = System.Drawing.Color.Empty;
            dravofenBtnOk.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            dravofenBtnOk.UseVisualStyleBackColor = true;
            dravofenBtnOk.Visible = false;
            dravofenBtnOk.Click += new System.EventHandler(dravofenBtnOk_Click);
            // 
            // dravofenBtnPlay
            // 
            dravofenBtnPlay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            dravofenBtnPlay.AutoSize = false;
            dravofenBtnPlay.BackColor = System.Drawing.Color.Transparent;
            dravofenBtnPlay.BorderColor = System.Drawing.Color.Empty;
            dravofenBtnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            dravofenBtnPlay.CustomTheme = null;
            dravofenBtnPlay.ForeImage = null;
            dravofenBtnPlay.ForeImageSize = new System.Drawing.Size(0, 0);
            dravofenBtnPlay.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            dravofenBtnPlay.ForePathGetter = null;
            dravofenBtnPlay.ForePathSize = new System.Drawing.Size(0, 0);
            dravofenBtnPlay.Image = null;
            dravofenBtnPlay.Location = new System.Drawing.Point(226, 3);
            dravofenBtnPlay.MainColor = System.Drawing.Color.Empty;
            dravofenBtnPlay.Name = "dravofenBtnPlay";
            dravofenBtnPlay.RoundedRadius = 32;
            dravofenBtnPlay.Size = new System.Drawing.Size(95, 32);
            dravofenBtnPlay.SpaceBetweenPathAndText = 0;
            dravofenBtnPlay.TabIndex = 0;
            dravofenBtnPlay.Text = "播放";
            dravofenBtnPlay.TextColor = System.Drawing.Color.Empty;
            dravofenBtnPlay.TextFont = new System.Drawing.Font("微软雅黑", 10.5f);
            dravofenBtnPlay.UseVisualStyleBackColor = true;
            dravofenBtnPlay.Click += new System.EventHandler(dravofenBtnPlay_Click);
            // 
            // dravofenPanel1
            // 
            dravofenPanel1.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            dravofenPanel1.Controls.Add(label5);
            dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            dravofenPanel1.Location = new System.Drawing.Point(0, 0);
            dravofenPanel1.Margin = new System.Windows.Forms.Padding(0);
            dravofenPanel1.Name = "dravofenPanel1";
            dravofenPanel1.Radius = 0;
            dravofenPanel1.RadiusBackColor = System.Drawing.Color.Empty;
            dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            dravofenPanel1.Size = new System.Drawing.Size(750, 40);
            dravofenPanel1.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微软雅黑", 13.5f);
            label5.Location = new System.Drawing.Point(15, 8);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(172, 24);
            label5.TabIndex = 0;
            label5.Text = "请按照图示佩戴耳机";
            // 
            // tskpnl
            // 
            tskpnl.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            tskpnl.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            tskpnl.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            tskpnl.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            tskpnl.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tskpnl.Controls.Add(ucProgressStatus);
            tskpnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            tskpnl.Location = new System.Drawing.Point(0, 502);
            tskpnl.Name = "tskpnl";
            tskpnl.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            tskpnl.Radius = 0;
            tskpnl.RadiusBackColor = System.Drawing.Color.Empty;
            tskpnl.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            tskpnl.Size = new System.Drawing.Size(750, 61);
            tskpnl.TabIndex = 11;
            // 
            // ucProgressStatus
            // 
            ucProgressStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            ucProgressStatus.Location = new System.Drawing.Point(0, 1);
            ucProgressStatus.Name = "ucProgressStatus";
            ucProgressStatus.Size = new System.Drawing.Size(750, 60);
            ucProgressStatus.SkipText = "";
            ucProgressStatus.SkipType = DRAVOFEN.Student.PC.Core.ProgressSkipType.None;
            ucProgressStatus.StatusText = "进度";
            ucProgressStatus.TabIndex = 15;
            ucProgressStatus.Visible = false;
            // 
            // PageDeviceTest
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            Controls.Add(dravofenPanel2);
            Controls.Add(dravofenPanel1);
            Controls.Add(tskpnl);
            Name = "PageDeviceTest";
            Size = new System.Drawing.Size(750, 563);
            dravofenPanel2.ResumeLayout(false);
            dravofenPanel2.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            panel5.ResumeLayout(false);
            panel5.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            panel9.ResumeLayout(false);
            panel9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox4).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            dravofenPanel1.ResumeLayout(false);
            dravofenPanel1.PerformLayout();
            tskpnl.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

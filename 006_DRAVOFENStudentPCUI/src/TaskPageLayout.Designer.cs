namespace DRAVOFEN.Student.PC.UI {
    partial class TaskPageLayout {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.panel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelEx1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tlpStudentInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblExamNumber = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.lblStudentName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.flpNameCon = new System.Windows.Forms.FlowLayoutPanel();
            this.lblExamName = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucVersion1 = new DRAVOFEN.Student.PC.UI.UserControls.UcVersion();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tlpStudentInfo.SuspendLayout();
            this.flpNameCon.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(540, 600);
            this.pnlMain.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.panel1.BorderWidth = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(540, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.panel1.Radius = 0;
            this.panel1.RadiusBackColor = System.Drawing.Color.Empty;
            this.panel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panel1.Size = new System.Drawing.Size(260, 600);
            this.panel1.TabIndex = 4;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelEx1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(1, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(259, 600);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // panelEx1
            // 
            this.panelEx1.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            this.panelEx1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.panelEx1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.panelEx1.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx1.Controls.Add(this.panel3);
            this.panelEx1.Controls.Add(this.flpNameCon);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 230);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelEx1.Radius = 0;
            this.panelEx1.RadiusBackColor = System.Drawing.Color.Empty;
            this.panelEx1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.panelEx1.Size = new System.Drawing.Size(259, 310);
            this.panelEx1.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tlpStudentInfo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 43);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(259, 266);
            this.panel3.TabIndex = 4;
            // 
            // tlpStudentInfo
            // 
            this.tlpStudentInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tlpStudentInfo.AutoSize = true;
            this.tlpStudentInfo.ColumnCount = 2;
            this.tlpStudentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpStudentInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStudentInfo.Controls.Add(this.lblExamNumber, 1, 3);
            this.tlpStudentInfo.Controls.Add(this.lblClass, 1, 2);
            this.tlpStudentInfo.Controls.Add(this.lblGrade, 1, 1);
            this.tlpStudentInfo.Controls.Add(this.lblStudentName, 1, 0);
            this.tlpStudentInfo.Controls.Add(this.label4, 0, 3);
            this.tlpStudentInfo.Controls.Add(this.label3, 0, 2);
            this.tlpStudentInfo.Controls.Add(this.label2, 0, 1);
            this.tlpStudentInfo.Controls.Add(this.label1, 0, 0);
            this.tlpStudentInfo.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tlpStudentInfo.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.tlpStudentInfo.Location = new System.Drawing.Point(57, 39);
            this.tlpStudentInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tlpStudentInfo.Name = "tlpStudentInfo";
            this.tlpStudentInfo.RowCount = 4;
            this.tlpStudentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStudentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStudentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStudentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStudentInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpStudentInfo.Size = new System.Drawing.Size(144, 100);
            this.tlpStudentInfo.TabIndex = 0;
            this.tlpStudentInfo.SizeChanged += new System.EventHandler(this.tlpStudentInfo_SizeChanged);
            // 
            // lblExamNumber
            // 
            this.lblExamNumber.AutoSize = true;
            this.lblExamNumber.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblExamNumber.Location = new System.Drawing.Point(80, 75);
            this.lblExamNumber.Margin = new System.Windows.Forms.Padding(0);
            this.lblExamNumber.Name = "lblExamNumber";
            this.lblExamNumber.Size = new System.Drawing.Size(64, 21);
            this.lblExamNumber.TabIndex = 10;
            this.lblExamNumber.Text = "123456";
            this.lblExamNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblClass
            // 
            this.lblClass.AutoSize = true;
            this.lblClass.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblClass.Location = new System.Drawing.Point(80, 50);
            this.lblClass.Margin = new System.Windows.Forms.Padding(0);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(42, 21);
            this.lblClass.TabIndex = 9;
            this.lblClass.Text = "一班";
            this.lblClass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGrade
            // 
            this.lblGrade.AutoSize = true;
            this.lblGrade.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblGrade.Location = new System.Drawing.Point(80, 25);
            this.lblGrade.Margin = new System.Windows.Forms.Padding(0);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(58, 21);
            this.lblGrade.TabIndex = 8;
            this.lblGrade.Text = "七年级";
            this.lblGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStudentName
            // 
            this.lblStudentName.AutoSize = true;
            this.lblStudentName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblStudentName.Location = new System.Drawing.Point(80, 0);
            this.lblStudentName.Margin = new System.Windows.Forms.Padding(0);
            this.lblStudentName.Name = "lblStudentName";
            this.lblStudentName.Size = new System.Drawing.Size(42, 21);
            this.lblStudentName.TabIndex = 7;
            this.lblStudentName.Text = "张三";
            this.lblStudentName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label4.Location = new System.Drawing.Point(0, 75);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "考试号：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label3.Location = new System.Drawing.Point(0, 50);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 25);
            this.label3.TabIndex = 5;
            this.label3.Text = "班级：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label2.Location = new System.Drawing.Point(0, 25);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "年级：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 25);
            this.label1.TabIndex = 3;
            this.label1.Text = "姓名：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // flpNameCon
            // 
            this.flpNameCon.AutoSize = true;
            this.flpNameCon.Controls.Add(this.lblExamName);
            this.flpNameCon.Dock = System.Windows.Forms.DockStyle.Top;
            this.flpNameCon.Location = new System.Drawing.Point(0, 1);
            this.flpNameCon.Name = "flpNameCon";
            this.flpNameCon.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.flpNameCon.Size = new System.Drawing.Size(259, 42);
            this.flpNameCon.TabIndex = 3;
            // 
            // lblExamName
            // 
            this.lblExamName.AutoSize = true;
            this.lblExamName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lblExamName.Font = new System.Drawing.Font("微软雅黑", 14.5F);
            this.lblExamName.ForeColor = System.Drawing.Color.FromArgb(255, 167, 39);
            this.lblExamName.Location = new System.Drawing.Point(3, 15);
            this.lblExamName.Name = "lblExamName";
            this.lblExamName.Size = new System.Drawing.Size(144, 27);
            this.lblExamName.TabIndex = 2;
            this.lblExamName.Text = "7班单元模拟考";
            this.lblExamName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblExamName.SizeChanged += new System.EventHandler(this.lblExamName_SizeChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ucVersion1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 543);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(253, 54);
            this.panel4.TabIndex = 2;
            // 
            // ucVersion1
            // 
            this.ucVersion1.AutoSize = true;
            this.ucVersion1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucVersion1.Location = new System.Drawing.Point(0, 0);
            this.ucVersion1.Margin = new System.Windows.Forms.Padding(50, 3, 3, 3);
            this.ucVersion1.Name = "ucVersion1";
            this.ucVersion1.Size = new System.Drawing.Size(253, 54);
            this.ucVersion1.TabIndex = 1;
            this.ucVersion1.TextColor = System.Drawing.Color.FromArgb(153, 153, 153);
            // 
            // TaskPageLayout
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Name = "TaskPageLayout";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.TaskPageBase_Load);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tlpStudentInfo.ResumeLayout(false);
            this.tlpStudentInfo.PerformLayout();
            this.flpNameCon.ResumeLayout(false);
            this.flpNameCon.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        private DRAVOFEN.UI.Custom.DravofenPanel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblExamName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DRAVOFEN.UI.Custom.DravofenPanel panelEx1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tlpStudentInfo;
        private System.Windows.Forms.Label lblExamNumber;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.Label lblStudentName;
        private System.Windows.Forms.Panel panel4;
        private DRAVOFEN.Student.PC.UI.UserControls.UcVersion ucVersion1;
        protected System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.FlowLayoutPanel flpNameCon;
        private System.Windows.Forms.Panel panel3;
    }
}

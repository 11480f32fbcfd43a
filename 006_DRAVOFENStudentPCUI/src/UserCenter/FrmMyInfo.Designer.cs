using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    partial class FrmMyInfo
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
            this.lbSchoolTip = new System.Windows.Forms.Label();
            this.lbSchool = new System.Windows.Forms.Label();
            this.lbClassTip = new System.Windows.Forms.Label();
            this.lbClass = new System.Windows.Forms.Label();
            this.lbAreaTip = new System.Windows.Forms.Label();
            this.lbArea = new System.Windows.Forms.Label();
            this.lbSex = new System.Windows.Forms.Label();
            this.lbPhone = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlID = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dravofenPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlPhone = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlArea = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlSchool = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlClass = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlName = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lv = new System.Windows.Forms.Label();
            this.lbExamNo = new System.Windows.Forms.Label();
            this.pnl = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlID.SuspendLayout();
            this.dravofenPanel2.SuspendLayout();
            this.pnlPhone.SuspendLayout();
            this.pnlArea.SuspendLayout();
            this.pnlSchool.SuspendLayout();
            this.pnlClass.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbSchoolTip
            // 
            this.lbSchoolTip.AutoSize = true;
            this.lbSchoolTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSchoolTip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbSchoolTip.Location = new System.Drawing.Point(38, 13);
            this.lbSchoolTip.Name = "lbSchoolTip";
            this.lbSchoolTip.Size = new System.Drawing.Size(51, 20);
            this.lbSchoolTip.TabIndex = 0;
            this.lbSchoolTip.Text = "学校：";
            // 
            // lbSchool
            // 
            this.lbSchool.AutoSize = true;
            this.lbSchool.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSchool.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbSchool.Location = new System.Drawing.Point(111, 13);
            this.lbSchool.Name = "lbSchool";
            this.lbSchool.Size = new System.Drawing.Size(65, 20);
            this.lbSchool.TabIndex = 0;
            this.lbSchool.Text = "北京大学";
            // 
            // lbClassTip
            // 
            this.lbClassTip.AutoSize = true;
            this.lbClassTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClassTip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbClassTip.Location = new System.Drawing.Point(38, 14);
            this.lbClassTip.Name = "lbClassTip";
            this.lbClassTip.Size = new System.Drawing.Size(51, 20);
            this.lbClassTip.TabIndex = 0;
            this.lbClassTip.Text = "班级：";
            // 
            // lbClass
            // 
            this.lbClass.AutoSize = true;
            this.lbClass.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClass.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbClass.Location = new System.Drawing.Point(111, 14);
            this.lbClass.Name = "lbClass";
            this.lbClass.Size = new System.Drawing.Size(79, 20);
            this.lbClass.TabIndex = 0;
            this.lbClass.Text = "七年级一班";
            // 
            // lbAreaTip
            // 
            this.lbAreaTip.AutoSize = true;
            this.lbAreaTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbAreaTip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbAreaTip.Location = new System.Drawing.Point(38, 12);
            this.lbAreaTip.Name = "lbAreaTip";
            this.lbAreaTip.Size = new System.Drawing.Size(51, 20);
            this.lbAreaTip.TabIndex = 0;
            this.lbAreaTip.Text = "地区：";
            // 
            // lbArea
            // 
            this.lbArea.AutoSize = true;
            this.lbArea.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbArea.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbArea.Location = new System.Drawing.Point(111, 12);
            this.lbArea.Name = "lbArea";
            this.lbArea.Size = new System.Drawing.Size(37, 20);
            this.lbArea.TabIndex = 0;
            this.lbArea.Text = "张三";
            // 
            // lbSex
            // 
            this.lbSex.AutoSize = true;
            this.lbSex.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbSex.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbSex.Location = new System.Drawing.Point(111, 13);
            this.lbSex.Name = "lbSex";
            this.lbSex.Size = new System.Drawing.Size(23, 20);
            this.lbSex.TabIndex = 0;
            this.lbSex.Text = "男";
            // 
            // lbPhone
            // 
            this.lbPhone.AutoSize = true;
            this.lbPhone.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPhone.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbPhone.Location = new System.Drawing.Point(111, 17);
            this.lbPhone.Name = "lbPhone";
            this.lbPhone.Size = new System.Drawing.Size(37, 20);
            this.lbPhone.TabIndex = 0;
            this.lbPhone.Text = "张三";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.label1.Location = new System.Drawing.Point(38, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "手机号：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.label3.Location = new System.Drawing.Point(38, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "性别：";
            // 
            // pnlID
            // 
            this.pnlID.BorderColor = System.Drawing.Color.Gray;
            this.pnlID.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlID.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlID.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlID.Controls.Add(this.lbID);
            this.pnlID.Controls.Add(this.label4);
            this.pnlID.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlID.Location = new System.Drawing.Point(0, 0);
            this.pnlID.Name = "pnlID";
            this.pnlID.Radius = 0;
            this.pnlID.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlID.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlID.Size = new System.Drawing.Size(847, 49);
            this.pnlID.TabIndex = 2;
            // 
            // lbID
            // 
            this.lbID.AutoSize = true;
            this.lbID.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbID.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbID.Location = new System.Drawing.Point(111, 12);
            this.lbID.Name = "lbID";
            this.lbID.Size = new System.Drawing.Size(33, 20);
            this.lbID.TabIndex = 0;
            this.lbID.Text = "110";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.label4.Location = new System.Drawing.Point(38, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 20);
            this.label4.TabIndex = 0;
            this.label4.Text = "ID号：";
            // 
            // dravofenPanel2
            // 
            this.dravofenPanel2.BorderColor = System.Drawing.Color.Gray;
            this.dravofenPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.dravofenPanel2.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.dravofenPanel2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel2.Controls.Add(this.lbSex);
            this.dravofenPanel2.Controls.Add(this.label3);
            this.dravofenPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.dravofenPanel2.Location = new System.Drawing.Point(0, 98);
            this.dravofenPanel2.Name = "dravofenPanel2";
            this.dravofenPanel2.Radius = 0;
            this.dravofenPanel2.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel2.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.dravofenPanel2.Size = new System.Drawing.Size(847, 49);
            this.dravofenPanel2.TabIndex = 3;
            // 
            // pnlPhone
            // 
            this.pnlPhone.BorderColor = System.Drawing.Color.Gray;
            this.pnlPhone.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlPhone.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlPhone.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlPhone.Controls.Add(this.label1);
            this.pnlPhone.Controls.Add(this.lbPhone);
            this.pnlPhone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPhone.Location = new System.Drawing.Point(0, 147);
            this.pnlPhone.Name = "pnlPhone";
            this.pnlPhone.Radius = 0;
            this.pnlPhone.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlPhone.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlPhone.Size = new System.Drawing.Size(847, 49);
            this.pnlPhone.TabIndex = 4;
            // 
            // pnlArea
            // 
            this.pnlArea.BorderColor = System.Drawing.Color.Gray;
            this.pnlArea.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlArea.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlArea.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlArea.Controls.Add(this.lbArea);
            this.pnlArea.Controls.Add(this.lbAreaTip);
            this.pnlArea.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlArea.Location = new System.Drawing.Point(0, 196);
            this.pnlArea.Name = "pnlArea";
            this.pnlArea.Radius = 0;
            this.pnlArea.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlArea.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlArea.Size = new System.Drawing.Size(847, 49);
            this.pnlArea.TabIndex = 5;
            // 
            // pnlSchool
            // 
            this.pnlSchool.BorderColor = System.Drawing.Color.Gray;
            this.pnlSchool.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlSchool.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlSchool.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlSchool.Controls.Add(this.lbSchool);
            this.pnlSchool.Controls.Add(this.lbSchoolTip);
            this.pnlSchool.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSchool.Location = new System.Drawing.Point(0, 245);
            this.pnlSchool.Name = "pnlSchool";
            this.pnlSchool.Radius = 0;
            this.pnlSchool.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlSchool.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlSchool.Size = new System.Drawing.Size(847, 49);
            this.pnlSchool.TabIndex = 6;
            // 
            // pnlClass
            // 
            this.pnlClass.BorderColor = System.Drawing.Color.Gray;
            this.pnlClass.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlClass.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlClass.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlClass.Controls.Add(this.lbClass);
            this.pnlClass.Controls.Add(this.lbClassTip);
            this.pnlClass.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlClass.Location = new System.Drawing.Point(0, 294);
            this.pnlClass.Name = "pnlClass";
            this.pnlClass.Radius = 0;
            this.pnlClass.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlClass.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlClass.Size = new System.Drawing.Size(847, 49);
            this.pnlClass.TabIndex = 7;
            // 
            // pnlName
            // 
            this.pnlName.BorderColor = System.Drawing.Color.Gray;
            this.pnlName.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlName.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnlName.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlName.Controls.Add(this.lbName);
            this.pnlName.Controls.Add(this.label5);
            this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlName.Location = new System.Drawing.Point(0, 49);
            this.pnlName.Name = "pnlName";
            this.pnlName.Radius = 0;
            this.pnlName.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlName.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnlName.Size = new System.Drawing.Size(847, 49);
            this.pnlName.TabIndex = 4;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbName.Location = new System.Drawing.Point(111, 13);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(37, 20);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "张三";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.label5.Location = new System.Drawing.Point(38, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 20);
            this.label5.TabIndex = 0;
            this.label5.Text = "姓名：";
            // 
            // lv
            // 
            this.lv.AutoSize = true;
            this.lv.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lv.Location = new System.Drawing.Point(38, 15);
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(65, 20);
            this.lv.TabIndex = 0;
            this.lv.Text = "考试号：";
            // 
            // lbExamNo
            // 
            this.lbExamNo.AutoSize = true;
            this.lbExamNo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExamNo.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
            this.lbExamNo.Location = new System.Drawing.Point(111, 15);
            this.lbExamNo.Name = "lbExamNo";
            this.lbExamNo.Size = new System.Drawing.Size(37, 20);
            this.lbExamNo.TabIndex = 0;
            this.lbExamNo.Text = "张三";
            // 
            // pnl
            // 
            this.pnl.BorderColor = System.Drawing.Color.Gray;
            this.pnl.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnl.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.pnl.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnl.Controls.Add(this.lbExamNo);
            this.pnl.Controls.Add(this.lv);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(0, 343);
            this.pnl.Name = "pnl";
            this.pnl.Radius = 0;
            this.pnl.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnl.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
            this.pnl.Size = new System.Drawing.Size(847, 49);
            this.pnl.TabIndex = 8;
            // 
            // FrmMyInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl);
            this.Controls.Add(this.pnlClass);
            this.Controls.Add(this.pnlSchool);
            this.Controls.Add(this.pnlArea);
            this.Controls.Add(this.pnlPhone);
            this.Controls.Add(this.dravofenPanel2);
            this.Controls.Add(this.pnlName);
            this.Controls.Add(this.pnlID);
            this.Name = "ucMyInfo";
            this.Size = new System.Drawing.Size(847, 520);
            this.Load += new System.EventHandler(this.ucMyInfo_Load);
            this.pnlID.ResumeLayout(false);
            this.pnlID.PerformLayout();
            this.dravofenPanel2.ResumeLayout(false);
            this.dravofenPanel2.PerformLayout();
            this.pnlPhone.ResumeLayout(false);
            this.pnlPhone.PerformLayout();
            this.pnlArea.ResumeLayout(false);
            this.pnlArea.PerformLayout();
            this.pnlSchool.ResumeLayout(false);
            this.pnlSchool.PerformLayout();
            this.pnlClass.ResumeLayout(false);
            this.pnlClass.PerformLayout();
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbSchoolTip;
        private System.Windows.Forms.Label lbClassTip;
        private System.Windows.Forms.Label lbAreaTip;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlID;
        private System.Windows.Forms.Label label4;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel2;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlPhone;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlArea;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlSchool;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlClass;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lv;
        private DRAVOFEN.UI.Custom.DravofenPanel pnl;
    }
}

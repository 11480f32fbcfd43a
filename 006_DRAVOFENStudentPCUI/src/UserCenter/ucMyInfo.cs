/*
 * Shows the signed-in student's profile as read-only labels. On Load, the handler copies fields of
 * SystemManager's CurrentLogin into the value labels. Any label it skips keeps the designer's
 * sample text, and nothing refreshes the labels after load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.Dialogs;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
	public class ucMyInfo : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.Label lbSchoolTip;
		private System.Windows.Forms.Label lbSchool;
		private System.Windows.Forms.Label lbClassTip;
		private System.Windows.Forms.Label lbClass;
		private System.Windows.Forms.Label lbAreaTip;
		private System.Windows.Forms.Label lbArea;
		private System.Windows.Forms.Label lbVip;
		private System.Windows.Forms.Label lvVip;
		private System.Windows.Forms.Label lbPhone;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;

		public ucMyInfo()
		{
			InitializeComponent();
		}

		private void ucMyInfo_Load(object sender, EventArgs e)
		{
			// With no login the handler stops before any assignment, so every label shows its
			// designer text.
			DRAVOFEN.Student.PC.Core.ApiClient.LoginResponse login = DRAVOFEN.Utils.SingletonClass<DRAVOFEN.Student.PC.Core.Manager.SystemManager>.Instance.CurrentLogin;
			if (login == null)
			{
				return;
			}
			// Example: Name A with AitNumber 1024 gives "A(ID:1024)".
			lbName.Text = string.Format("{0}(ID:{1})", login.Name, login.AitNumber);
			lbPhone.Text = login.Phone;
			// A missing school or area passes null to Text rather than throwing, whereas a missing
			// class gets an explicit placeholder below.
			lbSchool.Text = login.UserSchool?.Title;
			if (login.UserClass != null)
			{
				lbClass.Text = login.UserClass.Title;
			}
			else
			{
				lbClass.Text = "(未加入班级)";
			}
			lbArea.Text = login.UserArea?.Title;
			// Without VIP data the membership label keeps its sample text.
			if (login.VIP == null)
			{
				return;
			}
			if (login.VIP.IsVip)
			{
				// ExpiryDate is read as Unix seconds and formatted with Consts.DataTimeFormat. An
				// inactive membership shows only its type with an expired note.
				lbVip.Text = string.Format("{0}(截止日期：{1})", login.VIP.VipType.ToDescr(), DRAVOFEN.Utils.TimeUntils.TimeByUnixSeconds(login.VIP.ExpiryDate).ToString(Consts.DataTimeFormat));
			}
			else
			{
				lbVip.Text = string.Format("{0}(已过期)", login.VIP.VipType.ToDescr());
			}
		}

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
			this.lbVip = new System.Windows.Forms.Label();
			this.lvVip = new System.Windows.Forms.Label();
			this.lbName = new System.Windows.Forms.Label();
			this.lbPhone = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbSchoolTip
			// 
			this.lbSchoolTip.AutoSize = true;
			this.lbSchoolTip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbSchoolTip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.lbSchoolTip.Location = new System.Drawing.Point(161, 302);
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
			this.lbSchool.Location = new System.Drawing.Point(247, 302);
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
			this.lbClassTip.Location = new System.Drawing.Point(161, 375);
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
			this.lbClass.Location = new System.Drawing.Point(247, 375);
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
			this.lbAreaTip.Location = new System.Drawing.Point(161, 229);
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
			this.lbArea.Location = new System.Drawing.Point(247, 229);
			this.lbArea.Name = "lbArea";
			this.lbArea.Size = new System.Drawing.Size(37, 20);
			this.lbArea.TabIndex = 0;
			this.lbArea.Text = "张三";
			// 
			// lbVip
			// 
			this.lbVip.AutoSize = true;
			this.lbVip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbVip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.lbVip.Location = new System.Drawing.Point(247, 448);
			this.lbVip.Name = "lbVip";
			this.lbVip.Size = new System.Drawing.Size(37, 20);
			this.lbVip.TabIndex = 0;
			this.lbVip.Text = "张三";
			// 
			// lvVip
			// 
			this.lvVip.AutoSize = true;
			this.lvVip.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lvVip.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.lvVip.Location = new System.Drawing.Point(161, 448);
			this.lvVip.Name = "lvVip";
			this.lvVip.Size = new System.Drawing.Size(51, 20);
			this.lvVip.TabIndex = 0;
			this.lvVip.Text = "会员：";
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbName.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.lbName.Location = new System.Drawing.Point(247, 83);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(37, 20);
			this.lbName.TabIndex = 0;
			this.lbName.Text = "张三";
			// 
			// lbPhone
			// 
			this.lbPhone.AutoSize = true;
			this.lbPhone.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbPhone.ForeColor = System.Drawing.Color.FromArgb(60, 60, 60);
			this.lbPhone.Location = new System.Drawing.Point(247, 156);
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
			this.label1.Location = new System.Drawing.Point(145, 156);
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
			this.label3.Location = new System.Drawing.Point(161, 83);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "姓名：";
			// 
			// ucMyInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lbArea);
			this.Controls.Add(this.lbPhone);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.lbVip);
			this.Controls.Add(this.lbSchoolTip);
			this.Controls.Add(this.lbSchool);
			this.Controls.Add(this.lvVip);
			this.Controls.Add(this.lbClassTip);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lbClass);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbAreaTip);
			this.Name = "ucMyInfo";
			this.Padding = new System.Windows.Forms.Padding(50, 0, 20, 0);
			this.Size = new System.Drawing.Size(847, 520);
			this.Load += new System.EventHandler(this.ucMyInfo_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

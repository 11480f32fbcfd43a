/*
 * Lets the signed-in user change their password. Clicking OK checks the three trimmed inputs in
 * order, writes the first problem in red beside its box and stops there. Only when all checks pass
 * does it call SystemManager.ModifyPwd, and on success it shows a tip and empties the boxes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
	public class ucUpdatePwd : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lbOldMsg;
		private System.Windows.Forms.Label lbNewMsg;
		private System.Windows.Forms.Label lbConfirmMsg;
		private DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox tbConfirmPwd;
		private DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox tbNewPwd;
		private DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox tbOldPwd;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lbNew;
		private System.Windows.Forms.Label lbOld;
		protected CCWin.SkinControl.SkinButton tbOK;

		public ucUpdatePwd()
		{
			InitializeComponent();
		}

		private void tbOK_Click(object sender, EventArgs e)
		{
			string newPwd;
			string confirmPwd;
			// Clearing all three messages first means only the current click's single error is
			// visible.
			lbOldMsg.Text = (lbNewMsg.Text = (lbConfirmMsg.Text = string.Empty));
			// Whitespace-only input counts as empty, since each box is trimmed before the check.
			if (string.IsNullOrEmpty(this.tbOldPwd.Text.Trim()))
			{
				lbOldMsg.Text = "请输入原密码";
				this.tbOldPwd.Focus();
				return;
			}
			newPwd = this.tbNewPwd.Text.Trim();
			confirmPwd = this.tbConfirmPwd.Text.Trim();
			if (string.IsNullOrEmpty(newPwd))
			{
				lbNewMsg.Text = "请输入新密码";
				this.tbNewPwd.Focus();
				return;
			}
			if (string.IsNullOrEmpty(confirmPwd))
			{
				lbConfirmMsg.Text = "请输入确认密码";
				this.tbConfirmPwd.Focus();
				return;
			}
			// Equals compares the trimmed strings case-sensitively, so "Abc1" and " Abc1 " match
			// while "abc1" and "Abc1" do not; focus stays where it is on a mismatch.
			if (!newPwd.Equals(confirmPwd))
			{
				lbConfirmMsg.Text = "新密码两次输入不一致";
				return;
			}
			// The old password is trimmed the same way. A refused change has already shown the
			// server's reason, so the success tip follows only an accepted one.
			if (!DRAVOFEN.Utils.SingletonClass<DRAVOFEN.Student.PC.Core.Manager.SystemManager>.Instance.ModifyPwd(this.tbOldPwd.Text.Trim(), newPwd))
			{
				return;
			}
			TipDialog.Show("修改成功", 504, 406);
			// The boxes are emptied only after an accepted change, so a failed attempt leaves the
			// input in place for correction.
			this.tbOldPwd.Text = (this.tbNewPwd.Text = (this.tbConfirmPwd.Text = string.Empty));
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
			this.components = new System.ComponentModel.Container();
			this.lbOldMsg = new System.Windows.Forms.Label();
			this.lbNewMsg = new System.Windows.Forms.Label();
			this.lbConfirmMsg = new System.Windows.Forms.Label();
			this.tbConfirmPwd = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
			this.tbNewPwd = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
			this.tbOldPwd = new DRAVOFEN.Student.PC.UI.UserControls.UcWaterTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.lbNew = new System.Windows.Forms.Label();
			this.lbOld = new System.Windows.Forms.Label();
			this.tbOK = new CCWin.SkinControl.SkinButton();
			this.SuspendLayout();
			// 
			// lbOldMsg
			// 
			this.lbOldMsg.AutoSize = true;
			this.lbOldMsg.ForeColor = System.Drawing.Color.Red;
			this.lbOldMsg.Location = new System.Drawing.Point(566, 131);
			this.lbOldMsg.Name = "lbOldMsg";
			this.lbOldMsg.Size = new System.Drawing.Size(11, 12);
			this.lbOldMsg.TabIndex = 0;
			this.lbOldMsg.Text = "*";
			// 
			// lbNewMsg
			// 
			this.lbNewMsg.AutoSize = true;
			this.lbNewMsg.ForeColor = System.Drawing.Color.Red;
			this.lbNewMsg.Location = new System.Drawing.Point(567, 190);
			this.lbNewMsg.Name = "lbNewMsg";
			this.lbNewMsg.Size = new System.Drawing.Size(11, 12);
			this.lbNewMsg.TabIndex = 0;
			this.lbNewMsg.Text = "*";
			// 
			// lbConfirmMsg
			// 
			this.lbConfirmMsg.AutoSize = true;
			this.lbConfirmMsg.ForeColor = System.Drawing.Color.Red;
			this.lbConfirmMsg.Location = new System.Drawing.Point(567, 249);
			this.lbConfirmMsg.Name = "lbConfirmMsg";
			this.lbConfirmMsg.Size = new System.Drawing.Size(11, 12);
			this.lbConfirmMsg.TabIndex = 0;
			this.lbConfirmMsg.Text = "*";
			// 
			// tbConfirmPwd
			// 
			this.tbConfirmPwd.AutoSize = true;
			this.tbConfirmPwd.BackColor = System.Drawing.Color.Transparent;
			this.tbConfirmPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tbConfirmPwd.IsPassword = true;
			this.tbConfirmPwd.Location = new System.Drawing.Point(323, 235);
			this.tbConfirmPwd.MaxLength = 32767;
			this.tbConfirmPwd.Name = "tbConfirmPwd";
			this.tbConfirmPwd.Radius = 8;
			this.tbConfirmPwd.ReadOnly = false;
			this.tbConfirmPwd.Size = new System.Drawing.Size(238, 40);
			this.tbConfirmPwd.TabIndex = 13;
			this.tbConfirmPwd.WaterText = "请输入确认密码";
			this.tbConfirmPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
			// 
			// tbNewPwd
			// 
			this.tbNewPwd.AutoSize = true;
			this.tbNewPwd.BackColor = System.Drawing.Color.Transparent;
			this.tbNewPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tbNewPwd.IsPassword = true;
			this.tbNewPwd.Location = new System.Drawing.Point(323, 176);
			this.tbNewPwd.MaxLength = 32767;
			this.tbNewPwd.Name = "tbNewPwd";
			this.tbNewPwd.Radius = 8;
			this.tbNewPwd.ReadOnly = false;
			this.tbNewPwd.Size = new System.Drawing.Size(238, 40);
			this.tbNewPwd.TabIndex = 12;
			this.tbNewPwd.WaterText = "请输入新密码";
			this.tbNewPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
			// 
			// tbOldPwd
			// 
			this.tbOldPwd.AutoSize = true;
			this.tbOldPwd.BackColor = System.Drawing.Color.Transparent;
			this.tbOldPwd.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this.tbOldPwd.IsPassword = true;
			this.tbOldPwd.Location = new System.Drawing.Point(323, 117);
			this.tbOldPwd.MaxLength = 32767;
			this.tbOldPwd.Name = "tbOldPwd";
			this.tbOldPwd.Radius = 8;
			this.tbOldPwd.ReadOnly = false;
			this.tbOldPwd.Size = new System.Drawing.Size(238, 40);
			this.tbOldPwd.TabIndex = 5;
			this.tbOldPwd.WaterText = "请输入原密码";
			this.tbOldPwd.WaterTextColor = System.Drawing.Color.FromArgb(170, 170, 170);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.label2.Location = new System.Drawing.Point(232, 245);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(90, 21);
			this.label2.TabIndex = 6;
			this.label2.Text = "确认密码：";
			// 
			// lbNew
			// 
			this.lbNew.AutoSize = true;
			this.lbNew.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.lbNew.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lbNew.Location = new System.Drawing.Point(248, 186);
			this.lbNew.Name = "lbNew";
			this.lbNew.Size = new System.Drawing.Size(74, 21);
			this.lbNew.TabIndex = 7;
			this.lbNew.Text = "新密码：";
			// 
			// lbOld
			// 
			this.lbOld.AutoSize = true;
			this.lbOld.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.lbOld.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
			this.lbOld.Location = new System.Drawing.Point(248, 127);
			this.lbOld.Name = "lbOld";
			this.lbOld.Size = new System.Drawing.Size(74, 21);
			this.lbOld.TabIndex = 9;
			this.lbOld.Text = "原密码：";
			// 
			// tbOK
			// 
			this.tbOK.BackColor = System.Drawing.Color.Transparent;
			this.tbOK.BaseColor = System.Drawing.Color.FromArgb(84, 180, 239);
			this.tbOK.BorderColor = System.Drawing.Color.Transparent;
			this.tbOK.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.tbOK.Cursor = System.Windows.Forms.Cursors.Hand;
			this.tbOK.DownBack = null;
			this.tbOK.DownBaseColor = System.Drawing.Color.FromArgb(69, 171, 233);
			this.tbOK.FadeGlow = false;
			this.tbOK.ForeColor = System.Drawing.Color.White;
			this.tbOK.InnerBorderColor = System.Drawing.Color.Transparent;
			this.tbOK.IsDrawGlass = false;
			this.tbOK.Location = new System.Drawing.Point(463, 310);
			this.tbOK.MouseBack = null;
			this.tbOK.MouseBaseColor = System.Drawing.Color.FromArgb(99, 191, 247);
			this.tbOK.Name = "tbOK";
			this.tbOK.NormlBack = null;
			this.tbOK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			this.tbOK.Size = new System.Drawing.Size(75, 32);
			this.tbOK.TabIndex = 14;
			this.tbOK.Text = "确 定";
			this.tbOK.UseVisualStyleBackColor = false;
			this.tbOK.Click += new System.EventHandler(this.tbOK_Click);
			// 
			// ucUpdatePwd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbOK);
			this.Controls.Add(this.tbConfirmPwd);
			this.Controls.Add(this.tbNewPwd);
			this.Controls.Add(this.tbOldPwd);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lbNew);
			this.Controls.Add(this.lbOld);
			this.Controls.Add(this.lbConfirmMsg);
			this.Controls.Add(this.lbNewMsg);
			this.Controls.Add(this.lbOldMsg);
			this.Name = "ucUpdatePwd";
			this.Size = new System.Drawing.Size(873, 527);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

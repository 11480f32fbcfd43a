/*
 * Runs a password-reset dialog. The user enters a phone number and asks SystemManager to send a
 * RESET_PASSWORD verification code, then enters the code and a new password twice. btnCode_Click
 * starts a countdown that timer1_Tick draws on btnCode, and the two share the isRunTimer and
 * second fields to block repeat sends. btnOK_Click checks the fields in order and then calls
 * ResetPwd. The FormClosing handler keeps the dialog open until DialogResult is OK or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
	public class DlgForgotPwd : DravofenBaseForm
	{
		/// <summary>
		/// True from a successful send until the countdown stops; together with second it blocks
		/// repeat sends.
		/// </summary>
		private bool isRunTimer;

		/// <summary>
		/// Seconds left in the resend countdown: it is set to Interval on a send and runs down to
		/// -1 before the timer stops.
		/// </summary>
		private int second;

		private System.ComponentModel.IContainer components;

		private FlowLayoutPanel pnlBottom;

		private DravofenPanel skinPanel2;

		protected DravofenButton btnOK;

		private DravofenButton btnCancel;

		private Label lbOld;

		private Label label2;

		private Label lbNew;

		private DravofenButton btnCode;

		private Label label1;

		private Timer timer1;

		private Label lbError;

		private UcWaterTextBox txtPhone;

		private UcWaterTextBox txtConfirmPwd;

		private UcWaterTextBox txtPassword;

		private UcWaterTextBox txtCode;

		private int Interval = 60;

		public DlgForgotPwd()
		{
			InitializeComponent();
			// Clears the designer's placeholder "-" so that no error shows when the dialog opens.
			lbError.Text = "";
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Stops the countdown before closing so that no tick updates the closing dialog.
			timer1.Stop();
			base.DialogResult = DialogResult.Cancel;
		}

		private void btnCode_Click(object sender, EventArgs e)
		{
			lbError.Text = string.Empty;
			string phone = txtPhone.Text.Trim();
			if (!MIVOTOUtils.IsValidTel2(phone))
			{
				ShowError("请输入正确的手机号");
				txtPhone.Select();
			}
			else
			{
				// Clicks are ignored while the countdown runs, but once second reaches 0 a new
				// code can be sent, even though the timer has not yet stopped.
				if (isRunTimer && second > 0)
				{
					return;
				}
				try
				{
					SingletonClass<SystemManager>.Instance.SendCode(phone, Model.VerifyForEnum.RESET_PASSWORD);
					// None keeps the dialog open after the send, and the FormClosing guard still
					// blocks closing.
					base.DialogResult = DialogResult.None;
				}
				catch (Exception ex)
				{
					// A failed send returns before the countdown starts, so the user can retry at
					// once.
					ShowError(ex.Message);
					return;
				}
				second = Interval;
				timer1.Start();
				isRunTimer = true;
			}
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Starting from 60, the button shows 60 down to 0 over 61 ticks; the 62nd tick sees
			// -1, stops the timer and restores the plain text.
			if (second >= 0)
			{
				btnCode.Text = $"获取验证码({second})";
				second--;
			}
			else
			{
				isRunTimer = false;
				this.timer1.Stop();
				btnCode.Text = $"获取验证码";
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string phone = this.txtPhone.Text.Trim();
			string code = this.txtCode.Text.Trim();
			string password = this.txtPassword.Text.Trim();
			string confirmPassword = this.txtConfirmPwd.Text.Trim();
			// Checks run top to bottom and stop at the first failure, which is shown in lbError
			// with focus moved to that field.
			if (string.IsNullOrEmpty(phone))
			{
				this.ShowError("请输入手机号");
				this.txtPhone.Select();
			}
			else if (!MIVOTOUtils.IsValidTel2(phone))
			{
				this.ShowError("请输入正确的手机号");
				this.txtPhone.Select();
			}
			else if (string.IsNullOrEmpty(code))
			{
				this.ShowError("请输入验证码");
				this.txtCode.Select();
			}
			else if (string.IsNullOrEmpty(password))
			{
				this.ShowError("请输入新密码");
				this.txtPassword.Select();
			}
			else if (string.IsNullOrEmpty(confirmPassword))
			{
				this.ShowError("请输入确认密码");
				this.txtConfirmPwd.Select();
			}
			else if (!password.Equals(confirmPassword))
			{
				// A mismatch shows the error but leaves focus where it was.
				this.ShowError("两次密码输入不一致");
			}
			else
			{
				try
				{
					SingletonClass<SystemManager>.Instance.ResetPwd(phone, code, password);
					// OK lets the FormClosing guard pass, so the dialog closes after a successful
					// reset.
					base.DialogResult = global::System.Windows.Forms.DialogResult.OK;
				}
				catch (CustomException ex)
				{
					// Only CustomException is caught here; its ErrMsg is shown when set, otherwise
					// Message, and the dialog stays open.
					TipDialog.Show((string.IsNullOrEmpty(ex.ErrMsg) ? ex.Message : ex.ErrMsg), 504, 406);
				}
			}
		}

		private void ShowError(string msg)
		{
			this.lbError.Text = "☛ " + msg;
		}

		private void frmUpdatePwd_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any other close, including from the title bar, is cancelled, so only a successful
			// reset or cancelling can end the dialog.
			if (base.DialogResult != DialogResult.OK && base.DialogResult != DialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlBottom = new FlowLayoutPanel();
			this.btnOK = new DravofenButton();
			this.btnCancel = new DravofenButton();
			this.skinPanel2 = new DravofenPanel();
			this.txtConfirmPwd = new UcWaterTextBox();
			this.txtPassword = new UcWaterTextBox();
			this.txtCode = new UcWaterTextBox();
			this.txtPhone = new UcWaterTextBox();
			this.lbError = new Label();
			this.btnCode = new DravofenButton();
			this.label2 = new Label();
			this.lbNew = new Label();
			this.label1 = new Label();
			this.lbOld = new Label();
			this.timer1 = new Timer(this.components);
			this.pnlBottom.SuspendLayout();
			this.skinPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = Color.FromArgb(240, 245, 248);
			this.pnlBottom.Controls.Add(this.btnOK);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.FlowDirection = FlowDirection.RightToLeft;
			this.pnlBottom.Location = new Point(6, 382);
			this.pnlBottom.Name = "pnlBottom";
			this.pnlBottom.Padding = new Padding(0, 5, 5, 0);
			this.pnlBottom.Size = new Size(495, 50);
			this.pnlBottom.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.None;
			this.btnOK.AutoSize = false;
			this.btnOK.BackColor = Color.Transparent;
			this.btnOK.BorderColor = Color.Transparent;
			this.btnOK.Cursor = Cursors.Hand;
			this.btnOK.CustomTheme = null;
			this.btnOK.ForeColor = Color.White;
			this.btnOK.ForeImage = null;
			this.btnOK.ForeImageSize = new Size(0, 0);
			this.btnOK.ForePathAlign = ButtonImageAlignment.Left;
			this.btnOK.ForePathGetter = null;
			this.btnOK.ForePathSize = new Size(0, 0);
			this.btnOK.Image = null;
			this.btnOK.Location = new Point(412, 8);
			this.btnOK.MainColor = Color.FromArgb(84, 180, 239);
			this.btnOK.Name = "btnOK";
			this.btnOK.RoundedRadius = 10;
			this.btnOK.Size = new Size(75, 32);
			this.btnOK.SpaceBetweenPathAndText = 0;
			this.btnOK.Style = DravofenButtonStyle.Custom;
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "确 定";
			this.btnOK.TextColor = Color.White;
			this.btnOK.TextFont = new Font("微软雅黑", 9F);
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.None;
			this.btnCancel.AutoSize = false;
			this.btnCancel.BackColor = Color.Transparent;
			this.btnCancel.BorderColor = Color.Transparent;
			this.btnCancel.Cursor = Cursors.Hand;
			this.btnCancel.CustomTheme = null;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.ForeColor = Color.FromArgb(51, 51, 51);
			this.btnCancel.ForeImage = null;
			this.btnCancel.ForeImageSize = new Size(0, 0);
			this.btnCancel.ForePathAlign = ButtonImageAlignment.Left;
			this.btnCancel.ForePathGetter = null;
			this.btnCancel.ForePathSize = new Size(0, 0);
			this.btnCancel.Image = null;
			this.btnCancel.Location = new Point(331, 8);
			this.btnCancel.MainColor = Color.FromArgb(225, 225, 225);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RoundedRadius = 10;
			this.btnCancel.Size = new Size(75, 32);
			this.btnCancel.SpaceBetweenPathAndText = 0;
			this.btnCancel.Style = DravofenButtonStyle.Custom;
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "取 消";
			this.btnCancel.TextColor = Color.FromArgb(51, 51, 51);
			this.btnCancel.TextFont = new Font("微软雅黑", 9F);
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// skinPanel2
			// 
			this.skinPanel2.BackColor = Color.White;
			this.skinPanel2.BorderColor = Color.Empty;
			this.skinPanel2.BorderLineStyle = ButtonBorderStyle.None;
			this.skinPanel2.BorderType = ButtonBorderType.Rectangle;
			this.skinPanel2.BorderWidth = new Padding(0);
			this.skinPanel2.Controls.Add(this.txtConfirmPwd);
			this.skinPanel2.Controls.Add(this.txtPassword);
			this.skinPanel2.Controls.Add(this.txtCode);
			this.skinPanel2.Controls.Add(this.txtPhone);
			this.skinPanel2.Controls.Add(this.lbError);
			this.skinPanel2.Controls.Add(this.btnCode);
			this.skinPanel2.Controls.Add(this.label2);
			this.skinPanel2.Controls.Add(this.lbNew);
			this.skinPanel2.Controls.Add(this.label1);
			this.skinPanel2.Controls.Add(this.lbOld);
			this.skinPanel2.Dock = DockStyle.Fill;
			this.skinPanel2.Location = new Point(6, 34);
			this.skinPanel2.Name = "skinPanel2";
			this.skinPanel2.Radius = 0;
			this.skinPanel2.RadiusBackColor = Color.White;
			this.skinPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
			this.skinPanel2.Size = new Size(495, 398);
			this.skinPanel2.TabIndex = 1;
			// 
			// txtConfirmPwd
			// 
			this.txtConfirmPwd.AutoSize = true;
			this.txtConfirmPwd.BackColor = Color.Transparent;
			this.txtConfirmPwd.ForeColor = Color.FromArgb(51, 51, 51);
			this.txtConfirmPwd.IsPassword = true;
			this.txtConfirmPwd.Location = new Point(155, 188);
			this.txtConfirmPwd.MaxLength = 32767;
			this.txtConfirmPwd.Name = "txtConfirmPwd";
			this.txtConfirmPwd.Radius = 8;
			this.txtConfirmPwd.ReadOnly = false;
			this.txtConfirmPwd.Size = new Size(238, 40);
			this.txtConfirmPwd.TabIndex = 4;
			this.txtConfirmPwd.TextAlign = HorizontalAlignment.Left;
			this.txtConfirmPwd.WaterText = "请输入确认密码";
			this.txtConfirmPwd.WaterTextColor = Color.FromArgb(170, 170, 170);
			// 
			// txtPassword
			// 
			this.txtPassword.AutoSize = true;
			this.txtPassword.BackColor = Color.Transparent;
			this.txtPassword.ForeColor = Color.FromArgb(51, 51, 51);
			this.txtPassword.IsPassword = true;
			this.txtPassword.Location = new Point(155, 138);
			this.txtPassword.MaxLength = 32767;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.Radius = 8;
			this.txtPassword.ReadOnly = false;
			this.txtPassword.Size = new Size(238, 40);
			this.txtPassword.TabIndex = 3;
			this.txtPassword.TextAlign = HorizontalAlignment.Left;
			this.txtPassword.WaterText = "请输入新密码";
			this.txtPassword.WaterTextColor = Color.FromArgb(170, 170, 170);
			// 
			// txtCode
			// 
			this.txtCode.AutoSize = true;
			this.txtCode.BackColor = Color.Transparent;
			this.txtCode.ForeColor = Color.FromArgb(51, 51, 51);
			this.txtCode.IsPassword = false;
			this.txtCode.Location = new Point(155, 88);
			this.txtCode.MaxLength = 32767;
			this.txtCode.Name = "txtCode";
			this.txtCode.Radius = 8;
			this.txtCode.ReadOnly = false;
			this.txtCode.Size = new Size(134, 40);
			this.txtCode.TabIndex = 1;
			this.txtCode.TextAlign = HorizontalAlignment.Left;
			this.txtCode.WaterText = "请输入验证码";
			this.txtCode.WaterTextColor = Color.FromArgb(170, 170, 170);
			// 
			// txtPhone
			// 
			this.txtPhone.AutoSize = true;
			this.txtPhone.BackColor = Color.Transparent;
			this.txtPhone.ForeColor = Color.FromArgb(51, 51, 51);
			this.txtPhone.IsPassword = false;
			this.txtPhone.Location = new Point(155, 38);
			this.txtPhone.MaxLength = 32767;
			this.txtPhone.Name = "txtPhone";
			this.txtPhone.Radius = 8;
			this.txtPhone.ReadOnly = false;
			this.txtPhone.Size = new Size(238, 40);
			this.txtPhone.TabIndex = 0;
			this.txtPhone.TextAlign = HorizontalAlignment.Left;
			this.txtPhone.WaterText = "请输入手机号";
			this.txtPhone.WaterTextColor = Color.FromArgb(170, 170, 170);
			// 
			// lbError
			// 
			this.lbError.Anchor = AnchorStyles.None;
			this.lbError.AutoEllipsis = true;
			this.lbError.ForeColor = Color.Red;
			this.lbError.Location = new Point(61, 260);
			this.lbError.Name = "lbError";
			this.lbError.Size = new Size(372, 25);
			this.lbError.TabIndex = 5;
			this.lbError.Text = "-";
			this.lbError.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// btnCode
			// 
			this.btnCode.AutoSize = false;
			this.btnCode.BackColor = Color.Transparent;
			this.btnCode.BorderColor = Color.Transparent;
			this.btnCode.Cursor = Cursors.Hand;
			this.btnCode.CustomTheme = null;
			this.btnCode.ForeColor = Color.White;
			this.btnCode.ForeImage = null;
			this.btnCode.ForeImageSize = new Size(0, 0);
			this.btnCode.ForePathAlign = ButtonImageAlignment.Left;
			this.btnCode.ForePathGetter = null;
			this.btnCode.ForePathSize = new Size(0, 0);
			this.btnCode.Image = null;
			this.btnCode.Location = new Point(295, 92);
			this.btnCode.MainColor = Color.FromArgb(84, 180, 239);
			this.btnCode.Name = "btnCode";
			this.btnCode.RoundedRadius = 10;
			this.btnCode.Size = new Size(98, 32);
			this.btnCode.SpaceBetweenPathAndText = 0;
			this.btnCode.Style = DravofenButtonStyle.Custom;
			this.btnCode.TabIndex = 2;
			this.btnCode.Text = "获取验证码";
			this.btnCode.TextColor = Color.White;
			this.btnCode.TextFont = new Font("微软雅黑", 9F);
			this.btnCode.UseVisualStyleBackColor = false;
			this.btnCode.Click += new EventHandler(this.btnCode_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new Font("微软雅黑", 12F);
			this.label2.ForeColor = Color.FromArgb(102, 102, 102);
			this.label2.Location = new Point(64, 198);
			this.label2.Name = "label2";
			this.label2.Size = new Size(90, 21);
			this.label2.TabIndex = 0;
			this.label2.Text = "确认密码：";
			// 
			// lbNew
			// 
			this.lbNew.AutoSize = true;
			this.lbNew.Font = new Font("微软雅黑", 12F);
			this.lbNew.ForeColor = Color.FromArgb(102, 102, 102);
			this.lbNew.Location = new Point(80, 148);
			this.lbNew.Name = "lbNew";
			this.lbNew.Size = new Size(74, 21);
			this.lbNew.TabIndex = 0;
			this.lbNew.Text = "新密码：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("微软雅黑", 12F);
			this.label1.ForeColor = Color.FromArgb(102, 102, 102);
			this.label1.Location = new Point(80, 98);
			this.label1.Name = "label1";
			this.label1.Size = new Size(74, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "验证码：";
			// 
			// lbOld
			// 
			this.lbOld.AutoSize = true;
			this.lbOld.Font = new Font("微软雅黑", 12F);
			this.lbOld.ForeColor = Color.FromArgb(102, 102, 102);
			this.lbOld.Location = new Point(80, 48);
			this.lbOld.Name = "lbOld";
			this.lbOld.Size = new Size(74, 21);
			this.lbOld.TabIndex = 0;
			this.lbOld.Text = "手机号：";
			// 
			// timer1
			// 
			this.timer1.Interval = 1000;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// DlgForgotPwd
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(507, 438);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.skinPanel2);
			this.Name = "DlgForgotPwd";
			this.Radius = 0;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "找回密码";
			this.Title = "找回密码";
			this.TopMost = true;
			this.FormClosing += new FormClosingEventHandler(this.frmUpdatePwd_FormClosing);
			this.pnlBottom.ResumeLayout(false);
			this.skinPanel2.ResumeLayout(false);
			this.skinPanel2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.Components;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
	public class ucReadMenu : UserControl
	{
		public ucReadMenu()
		{
			this.InitializeComponent();
		}

		public ucReadMenu(int no, ReadContent content) : this()
		{
			this.ucTerm1.Num = string.Format("{0}", no);
			this.tbTitle.Text = MIVOTOUtils.getStringofGivenLength(content.Text, 18);
			RichTextBoxHelper.SetPoints(this.tbTitle, content.Points);
			App.SetControlEnabled(this.tbTitle, false);
			AppHelper.SetControlEvent(this, delegate(object s, EventArgs e)
			{
				this.tbTitle_Click(s, e);
			});
		}

		public void ShowResult(string result)
		{
			if (string.IsNullOrEmpty(result))
			{
				this.btnResult.Visible = false;
				return;
			}
			this.btnResult.Text = result;
			this.btnResult.MainColor = AppHelper.GetResultColor(result);
			this.btnResult.Visible = true;
		}

		[EditorBrowsable]
		public bool Checked
		{
			get
			{
				return this.ucTerm1.Checked;
			}
			set
			{
				this.ucTerm1.Checked = value;
			}
		}

		private void tbTitle_Click(object sender, EventArgs e)
		{
			if (this.MenuClickAction != null)
			{
				this.MenuClickAction();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.ucTerm1 = new UcTerm();
			this.tbTitle = new DravofenRichTextBox();
			this.btnResult = new DRAVOFEN.UI.Custom.DravofenButton();
			base.SuspendLayout();
			this.ucTerm1.BackColor = Color.Transparent;
			this.ucTerm1.Checked = false;
			this.ucTerm1.Cursor = Cursors.Hand;
			this.ucTerm1.Location = new Point(3, 1);
			this.ucTerm1.Margin = new Padding(0);
			this.ucTerm1.Name = "ucTerm1";
			this.ucTerm1.Num = "1";
			this.ucTerm1.Size = new Size(34, 34);
			this.ucTerm1.TabIndex = 4;
			this.ucTerm1.TermClickEvent += this.tbTitle_Click;
			this.tbTitle.BackColor = Color.White;
			this.tbTitle.BorderStyle = BorderStyle.None;
			this.tbTitle.CausesValidation = false;
			this.tbTitle.Cursor = Cursors.No;
			this.tbTitle.DetectUrls = false;
			this.tbTitle.Font = new Font("微软雅黑", 15.75f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.tbTitle.ForeColor = Color.Black;
			this.tbTitle.Location = new Point(47, 6);
			this.tbTitle.Multiline = false;
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.ReadOnly = true;
			this.tbTitle.ScrollBars = RichTextBoxScrollBars.None;
			this.tbTitle.Size = new Size(178, 28);
			this.tbTitle.TabIndex = 2;
			this.tbTitle.Text = "thief";
			this.tbTitle.WordWrap = false;
			this.btnResult.AutoSize = false;
			this.btnResult.BackColor = Color.Transparent;
			this.btnResult.BorderColor = Color.Transparent;
			this.btnResult.Cursor = Cursors.Hand;
			this.btnResult.CustomTheme = null;
			this.btnResult.Font = new Font("微软雅黑", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnResult.ForeColor = Color.White;
			this.btnResult.ForeImage = null;
			this.btnResult.ForeImageSize = new Size(0, 0);
			this.btnResult.ForePathAlign = default(ButtonImageAlignment);
			this.btnResult.ForePathGetter = null;
			this.btnResult.ForePathSize = new Size(0, 0);
			this.btnResult.Image = null;
			this.btnResult.Location = new Point(229, 7);
			this.btnResult.MainColor = Color.Silver;
			this.btnResult.Name = "btnResult";
			this.btnResult.RoundedRadius = 8;
			this.btnResult.Size = new Size(34, 26);
			this.btnResult.SpaceBetweenPathAndText = 0;
			this.btnResult.Style = DravofenButtonStyle.Rounded;
			this.btnResult.TabIndex = 3;
			this.btnResult.Text = "1";
			this.btnResult.TextColor = Color.White;
			this.btnResult.TextFont = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.btnResult.UseVisualStyleBackColor = false;
			this.btnResult.Visible = false;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			base.Controls.Add(this.ucTerm1);
			base.Controls.Add(this.tbTitle);
			base.Controls.Add(this.btnResult);
			base.Name = "ucReadMenu";
			base.Size = new Size(265, 41);
			base.ResumeLayout(false);
		}

		public Action MenuClickAction;

		private IContainer components;

		private DravofenRichTextBox tbTitle;

		private DRAVOFEN.UI.Custom.DravofenButton btnResult;

		private UcTerm ucTerm1;
	}
}

/*
 * End-of-exam page: fills the inherited message container with a PageMessage showing the
 * completion image and two notices, with a small label placed above it.
 */
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI
{
	public class PageEndExam : TaskPageMessageBase
	{
		private System.ComponentModel.IContainer components = null;
		private PageMessage pageMessage;
		private Label label1;

		public PageEndExam()
		{
			InitializeComponent();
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
			this.pageMessage = new PageMessage();
			this.label1 = new Label();
			this.pnlMessageCon.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMessageCon
			// 
			this.pnlMessageCon.Controls.Add(this.label1);
			this.pnlMessageCon.Controls.Add(this.pageMessage);
			this.pnlMessageCon.Location = new System.Drawing.Point(85, 37);
			this.pnlMessageCon.Size = new System.Drawing.Size(600, 443);
			// 
			// pageMessage
			// 
			this.pageMessage.BackColor = System.Drawing.Color.White;
			this.pageMessage.Dock = DockStyle.Fill;
			this.pageMessage.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.答题完毕图;
			this.pageMessage.Location = new System.Drawing.Point(0, 0);
			this.pageMessage.Msg = "答题完毕";
			this.pageMessage.Msg2 = "请保持安静，等待监考老师允许后才能离开考场";
			this.pageMessage.Name = "pageMessage";
			this.pageMessage.Size = new System.Drawing.Size(600, 443);
			this.pageMessage.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(124, 25);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "这是已经交卷了！";
			// 
			// PageEndExam
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			this.Name = "PageEndExam";
			this.Size = new System.Drawing.Size(770, 594);
			this.pnlMessageCon.ResumeLayout(false);
			this.pnlMessageCon.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

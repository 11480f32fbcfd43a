/*
 * Exam-ready page: places a PageMessage filling the inherited message container, with the
 * paper-download image and two lines saying the exam is ready and asking the student to wait
 * quietly.
 */
using System.Windows.Forms;
using System.Drawing;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.UI
{
	public class PageReady : TaskPageMessageBase
	{
		private System.ComponentModel.IContainer components = null;
		private PageMessage pageMessage;

		public PageReady()
		{
			InitializeComponent();

		}

		protected override void OnActive()
		{
			base.OnActive();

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
			this.pnlMessageCon.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMessageCon
			// 
			this.pnlMessageCon.Controls.Add(this.pageMessage);
			this.pnlMessageCon.Location = new Point(85, 37);
			this.pnlMessageCon.Size = new Size(600, 443);
			// 
			// pageMessage
			// 
			this.pageMessage.BackColor = Color.White;
			this.pageMessage.Dock = DockStyle.Fill;
			this.pageMessage.Image = DRAVOFEN.Student.PC.UI.Properties.Resources.下载试卷图;
			this.pageMessage.Location = new Point(0, 0);
			this.pageMessage.Msg = "下载试卷成功，考试准备就绪";
			this.pageMessage.Msg2 = "  请勿乱动耳机、键盘、鼠标等设备，安静等待考试！";
			this.pageMessage.Name = "pageMessage";
			this.pageMessage.Size = new Size(600, 443);
			this.pageMessage.TabIndex = 0;
			// 
			// PageReady
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoScroll = true;
			this.BackColor = Color.FromArgb(246, 246, 246);
			this.Name = "PageReady";
			this.Size = new Size(770, 594);
			this.pnlMessageCon.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}

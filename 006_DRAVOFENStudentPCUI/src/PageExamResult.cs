/*
 * Exam result page with a question viewer on the left and, on the right, a score summary above a
 * list of question groups. On activation it reads the current task's paper controller from the
 * ExamManager singleton, hands the controller to the viewer, fills the group list and computes the
 * scores. Choosing a group item binds that question into the viewer. Audio playback in the viewer
 * drives the bottom progress panel through two callbacks, and deactivation clears the groups and
 * stops playback.
 */
using System;
using System.Linq;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI
{
	public class PageExamResult : View2
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnl;
		private DravofenPanel dravofenPanel1;
		private System.Windows.Forms.Label label5;
		private DravofenPanel dravofenPanel2;
		private DravofenPanel dravofenPanel3;
		private DravofenPanel dravofenPanel4;
		private PaperView.QuestionView questionView;
		private DravofenPanel dravofenPanel6;
		private System.Windows.Forms.Label lblScore;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel panel2;
		private Custom.QuestionGroupPanel questionGroupPanel;
		private UcProgressStatus ucProgressStatus1;
		private DravofenPanel dravofenPanel5;

		#region 构造函数

		public PageExamResult()
		{
			InitializeComponent();
			// The viewer calls these when audio starts or ends, so playback progress appears in
			// this page's bottom panel.
			this.questionView.ShowProgressBar = ShowProgressBar;
			this.questionView.HideProgressBar = HideProgressBar;
		}

		#endregion

		public override LayoutPage GetLayout()
		{
			return ViewTaskPageLayoutBack.Instance;
		}

		#region 重载

		protected override void OnActive()
		{
			base.OnActive();
			var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (null == taskInfo) return;
			var paperController = taskInfo.PaperController;
			if (null == paperController)
				return;
			// The viewer gets the controller even when the group list below turns out to be null
			// and the method returns early.
			this.questionView.PaperController = paperController;
			var groups = paperController.QuestionGroup;
			if (null == groups)
				return;
		    // Scrolling is off while the groups are added and back on afterwards, so the scroll
		    // range is set once, from the full list.
		    dravofenPanel3.AutoScroll = false;
            questionGroupPanel.SetGroups(groups);
            dravofenPanel3.AutoScroll = true;

			var firstCorrectionItem = paperController.QuestionItems.Where(p => p.Type == QuestionType.改错).FirstOrDefault();
			var firstSingleChoiceItem = paperController.QuestionItems.Where(p => p.Type == QuestionType.单选).FirstOrDefault();

			var otherItems = paperController.QuestionItems.Where(p => p.Type != QuestionType.改错 && p.Type != QuestionType.单选).ToList();
			var otherTotalScore = otherItems.Count <= 0 ? 0 : otherItems.Sum(p => p.Score);


			var correctionItems = paperController.QuestionItems.Where(p => p.Type == QuestionType.改错).ToList();
			var correctionUserScore = correctionItems.Count > 0 ? correctionItems.Max(p => p.UserScore) : 0;

			var singleChoiceItems = paperController.QuestionItems.Where(p => p.Type == QuestionType.单选).ToList();
			var singleChoiceUserScore = singleChoiceItems.Count > 0 ? singleChoiceItems.Max(p => p.UserScore) : 0;

			var otherItemsForUserScore = paperController.QuestionItems.Where(p => p.Type != QuestionType.改错 && p.Type != QuestionType.单选).ToList();
			var otherUserScore = otherItemsForUserScore.Count > 0 ? otherItemsForUserScore.Sum(p => p.UserScore) : 0;

			// The total is the full score of every item that is neither 改错 nor 单选, plus the score
			// of only the first item of each of those two types. For example, two 单选 items worth 2
			// each and one other item worth 10 give 12.
			decimal score = otherTotalScore;
			if (firstCorrectionItem != null)
				score += firstCorrectionItem.Score;
			if (firstSingleChoiceItem != null)
				score += firstSingleChoiceItem.Score;

			// The earned score adds the highest UserScore among 改错 items and among 单选 items to the
			// sum for all other items. With 单选 scores of 2 and 0 and the other item at 7, this
			// gives 9. A paper with no items gives 0 for both values.
			var userScore = correctionUserScore + singleChoiceUserScore + otherUserScore;

			// The "0.##" format drops trailing zeros, so 20.50 shows as 20.5.
			lblScore.Text = $@"总分{score.ToString("0.##")} / 得分{userScore.ToString("0.##")}";
		}

		protected override void OnDeactivated()
		{
			base.OnDeactivated();
			this.questionGroupPanel.ClearGroups();
			SingletonClass<SingletonPlayer>.Instance.Stop();
		    // With curPlayer cleared, the null passed next matches it, so the bar is hidden in
		    // every case.
		    curPlayer = null;
			HideProgressBar(null);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
		}

		#endregion

		#region  事件函数

		private void questionGroupPanel_ItemSelected(object sender, EventArgs e)
		{
			var item = sender as Custom.QuestionGroupTitle;
			var question = item.Tag as QuestionVo;
			this.questionView.BindContent(question, true);
        }

        #endregion

        /// <summary>
        /// Player whose progress the bar is showing; null when there is none.
        /// </summary>
        IFixedTime curPlayer = null;
        public void ShowProgressBar(IFixedTime fixedTime)
        {
            curPlayer = fixedTime;
            this.ucProgressStatus1.SetProgressStyle(fixedTime, ProgressBarStyle.AudioPlayer);
            this.ucProgressStatus1.StatusText = "正在播放";
            this.ucProgressStatus1.Init();
            ucProgressStatus1.Visible = true;
            pnl.Visible = true;
        }
        public void HideProgressBar(IFixedTime fixedTime)
        {
            // A player that ends after another has taken over the bar leaves the newer bar alone.
            if (this.curPlayer != fixedTime)
                return;
            this.ucProgressStatus1.ClearStatus();
            ucProgressStatus1.Visible = false;
            pnl.Visible = false;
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
			this.pnl = new System.Windows.Forms.Panel();
			this.ucProgressStatus1 = new UcProgressStatus();
			this.dravofenPanel4 = new DravofenPanel();
			this.questionView = new PaperView.QuestionView();
			this.questionGroupPanel = new Custom.QuestionGroupPanel();
			this.dravofenPanel2 = new DravofenPanel();
			this.dravofenPanel3 = new DravofenPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.dravofenPanel6 = new DravofenPanel();
			this.lblScore = new System.Windows.Forms.Label();
			this.dravofenPanel5 = new DravofenPanel();
			this.label6 = new System.Windows.Forms.Label();
			this.dravofenPanel1 = new DravofenPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.pnl.SuspendLayout();
			this.dravofenPanel4.SuspendLayout();
			this.dravofenPanel2.SuspendLayout();
			this.dravofenPanel3.SuspendLayout();
			this.dravofenPanel6.SuspendLayout();
			this.dravofenPanel5.SuspendLayout();
			this.dravofenPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnl
			// 
			this.pnl.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
			this.pnl.Controls.Add(this.ucProgressStatus1);
			this.pnl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnl.Location = new System.Drawing.Point(0, 487);
			this.pnl.Name = "pnl";
			this.pnl.Size = new System.Drawing.Size(661, 60);
			this.pnl.TabIndex = 12;
			this.pnl.Visible = false;
			// 
			// ucProgressStatus1
			// 
			this.ucProgressStatus1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucProgressStatus1.Location = new System.Drawing.Point(0, 0);
			this.ucProgressStatus1.Name = "ucProgressStatus1";
			this.ucProgressStatus1.Size = new System.Drawing.Size(661, 60);
			this.ucProgressStatus1.StatusText = "";
			this.ucProgressStatus1.TabIndex = 0;
			this.ucProgressStatus1.Visible = false;
			// 
			// dravofenPanel4
			// 
			this.dravofenPanel4.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dravofenPanel4.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.dravofenPanel4.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel4.BorderWidth = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.dravofenPanel4.Controls.Add(this.questionView);
			this.dravofenPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dravofenPanel4.Location = new System.Drawing.Point(0, 0);
			this.dravofenPanel4.Name = "dravofenPanel4";
			this.dravofenPanel4.Padding = new System.Windows.Forms.Padding(0, 0, 1, 1);
			this.dravofenPanel4.Radius = 0;
			this.dravofenPanel4.RadiusBackColor = System.Drawing.Color.Empty;
			this.dravofenPanel4.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
			this.dravofenPanel4.Size = new System.Drawing.Size(441, 487);
			this.dravofenPanel4.TabIndex = 1;
			// 
			// questionView
			// 
			this.questionView.AutoScroll = true;
			this.questionView.BackColor = System.Drawing.Color.White;
			this.questionView.CurrentContent = null;
			this.questionView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.questionView.HideProgressBar = null;
			this.questionView.Location = new System.Drawing.Point(0, 0);
			this.questionView.Name = "questionView";
			this.questionView.PaperController = null;
			this.questionView.ShowProgressBar = null;
			this.questionView.Size = new System.Drawing.Size(440, 486);
			this.questionView.TabIndex = 0;
			// 
			// questionGroupPanel
			// 
			this.questionGroupPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.questionGroupPanel.AutoSize = true;
			this.questionGroupPanel.BackColor = System.Drawing.Color.Transparent;
			this.questionGroupPanel.Location = new System.Drawing.Point(10, 91);
			this.questionGroupPanel.Name = "questionGroupPanel";
			this.questionGroupPanel.Size = new System.Drawing.Size(200, 293);
			this.questionGroupPanel.TabIndex = 3;
			this.questionGroupPanel.ItemSelected += new EventHandler(this.questionGroupPanel_ItemSelected);
			// 
			// dravofenPanel2
			// 
			this.dravofenPanel2.BackColor = System.Drawing.Color.FromArgb(240, 245, 246);
			this.dravofenPanel2.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dravofenPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.dravofenPanel2.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel2.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.dravofenPanel2.Controls.Add(this.dravofenPanel3);
			this.dravofenPanel2.Controls.Add(this.dravofenPanel1);
			this.dravofenPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.dravofenPanel2.Location = new System.Drawing.Point(441, 0);
			this.dravofenPanel2.Name = "dravofenPanel2";
			this.dravofenPanel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.dravofenPanel2.Radius = 0;
			this.dravofenPanel2.RadiusBackColor = System.Drawing.Color.Empty;
			this.dravofenPanel2.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
			this.dravofenPanel2.Size = new System.Drawing.Size(220, 487);
			this.dravofenPanel2.TabIndex = 14;
			// 
			// dravofenPanel3
			// 
			this.dravofenPanel3.AutoScroll = true;
			this.dravofenPanel3.BorderColor = System.Drawing.Color.Empty;
			this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.dravofenPanel3.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
			this.dravofenPanel3.Controls.Add(this.questionGroupPanel);
			this.dravofenPanel3.Controls.Add(this.panel2);
			this.dravofenPanel3.Controls.Add(this.dravofenPanel6);
			this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dravofenPanel3.Location = new System.Drawing.Point(0, 57);
			this.dravofenPanel3.Name = "dravofenPanel3";
			this.dravofenPanel3.Radius = 0;
			this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.Empty;
			this.dravofenPanel3.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
			this.dravofenPanel3.Size = new System.Drawing.Size(220, 429);
			this.dravofenPanel3.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 409);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(220, 20);
			this.panel2.TabIndex = 2;
			// 
			// dravofenPanel6
			// 
			this.dravofenPanel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dravofenPanel6.BackColor = System.Drawing.Color.Transparent;
			this.dravofenPanel6.BorderColor = System.Drawing.Color.White;
			this.dravofenPanel6.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.dravofenPanel6.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel6.BorderWidth = new System.Windows.Forms.Padding(1);
			this.dravofenPanel6.Controls.Add(this.lblScore);
			this.dravofenPanel6.Controls.Add(this.dravofenPanel5);
			this.dravofenPanel6.Location = new System.Drawing.Point(10, 15);
			this.dravofenPanel6.Margin = new System.Windows.Forms.Padding(0);
			this.dravofenPanel6.Name = "dravofenPanel6";
			this.dravofenPanel6.Radius = 10;
			this.dravofenPanel6.RadiusBackColor = System.Drawing.Color.White;
			this.dravofenPanel6.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
			this.dravofenPanel6.Size = new System.Drawing.Size(200, 64);
			this.dravofenPanel6.TabIndex = 1;
			// 
			// lblScore
			// 
			this.lblScore.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblScore.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.lblScore.Location = new System.Drawing.Point(0, 30);
			this.lblScore.Name = "lblScore";
			this.lblScore.Size = new System.Drawing.Size(200, 34);
			this.lblScore.TabIndex = 6;
			this.lblScore.Text = "总分24 / 得分20.5";
			this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dravofenPanel5
			// 
			this.dravofenPanel5.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
			this.dravofenPanel5.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
			this.dravofenPanel5.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel5.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.dravofenPanel5.Controls.Add(this.label6);
			this.dravofenPanel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.dravofenPanel5.Location = new System.Drawing.Point(0, 0);
			this.dravofenPanel5.Name = "dravofenPanel5";
			this.dravofenPanel5.Radius = 0;
			this.dravofenPanel5.RadiusBackColor = System.Drawing.Color.Empty;
			this.dravofenPanel5.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
			this.dravofenPanel5.Size = new System.Drawing.Size(200, 30);
			this.dravofenPanel5.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F);
			this.label6.Location = new System.Drawing.Point(3, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 20);
			this.label6.TabIndex = 5;
			this.label6.Text = "考试概况\r\n";
			// 
			// dravofenPanel1
			// 
			this.dravofenPanel1.BorderColor = System.Drawing.Color.Empty;
			this.dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.dravofenPanel1.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
			this.dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(0);
			this.dravofenPanel1.Controls.Add(this.label5);
			this.dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.dravofenPanel1.Location = new System.Drawing.Point(0, 0);
			this.dravofenPanel1.Margin = new System.Windows.Forms.Padding(0);
			this.dravofenPanel1.Name = "dravofenPanel1";
			this.dravofenPanel1.Radius = 0;
			this.dravofenPanel1.RadiusBackColor = System.Drawing.Color.Empty;
			this.dravofenPanel1.RoundStyle = default(Gdu.WinFormUI.MyGraphics.RoundStyle);
			this.dravofenPanel1.Size = new System.Drawing.Size(220, 57);
			this.dravofenPanel1.TabIndex = 13;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 16F);
			this.label5.ForeColor = System.Drawing.Color.FromArgb(53, 152, 232);
			this.label5.Location = new System.Drawing.Point(38, 13);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(145, 30);
			this.label5.TabIndex = 0;
			this.label5.Text = "试卷分析报告";
			// 
			// PageExamResult
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.dravofenPanel4);
			this.Controls.Add(this.dravofenPanel2);
			this.Controls.Add(this.pnl);
			this.Font = new System.Drawing.Font("微软雅黑", 12F);
			this.Name = "PageExamResult";
			this.Size = new System.Drawing.Size(661, 547);
			this.pnl.ResumeLayout(false);
			this.dravofenPanel4.ResumeLayout(false);
			this.dravofenPanel2.ResumeLayout(false);
			this.dravofenPanel3.ResumeLayout(false);
			this.dravofenPanel3.PerformLayout();
			this.dravofenPanel6.ResumeLayout(false);
			this.dravofenPanel5.ResumeLayout(false);
			this.dravofenPanel5.PerformLayout();
			this.dravofenPanel1.ResumeLayout(false);
			this.dravofenPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}

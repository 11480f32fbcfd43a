/*
 * A results page that shows one finished attempt: its total and earned score, the question groups,
 * and each question with the student's score and answer. InitData writes the score label and puts
 * each matched topic's score and answer into the current task's paper controller. For recording
 * topics, it stores a local wav path and starts a download when that file is missing. OnActive
 * then hands that same controller to the question view and fills the group list, and picking a
 * group item binds that question. The question view shows and hides the bottom audio bar through
 * two delegates, and curPlayer records which player owns the bar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gdu.WinFormUI.MyGraphics;
using DRAVOFEN.Logger;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.Student.PC.Core.Exam;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI {
    /// <summary>
    /// 查看试卷
    /// </summary>
    public class ViewPaperResult : View2 {
        /// <summary>
        /// The player that last showed the progress bar; HideProgressBar ignores calls from any
        /// other player, and OnDeactivated resets it to null.
        /// </summary>
        private IFixedTime curPlayer;

        /// <summary>
        /// Set by InitData; while it is Guid.Empty, DownloadFile returns the answer URL unchanged
        /// instead of a local path.
        /// </summary>
        private Guid logId = Guid.Empty;

        public ViewPaperResult() {
            InitializeComponent();

            // The question view calls these to show and hide the bottom bar while it plays audio.
            questionView.ShowProgressBar = this.ShowProgressBar;
            questionView.HideProgressBar = this.HideProgressBar;
        }

        public override LayoutPage GetLayout() {
            return ViewTaskPageLayoutBack.Instance;
        }

        protected override void OnActive() {
            base.OnActive();

            var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if(taskInfo == null) {
                return;
            }

            var controller = taskInfo.PaperController;
            if(controller == null) {
                return;
            }

            this.questionView.PaperController = controller;
            var groups = controller.QuestionGroup;
            if(groups == null) {
                return;
            }
            // AutoScroll is off while the groups are added and is switched back on afterwards, so
            // the scroll range is worked out once the groups are in place.
            this.dravofenPanel3.AutoScroll = false;
            this.questionGroupPanel.SetGroups(groups);
            this.dravofenPanel3.AutoScroll = true;
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();

            this.questionGroupPanel.ClearGroups();
            //stop audio
            SingletonClass<SingletonPlayer>.Instance.Stop();
            this.curPlayer = null;
            // curPlayer was just set to null, so passing null passes the owner check in
            // HideProgressBar and the bar is hidden.
            HideProgressBar(null);
        }

        /// <summary>
        /// The attempt to show: its log (recordings are fetched under it), its scores, and each
        /// topic's score and answer put into the current paper, which OnActive then shows.
        /// </summary>
        public void InitData(Guid logId, PaperAnalysisResponse analysis) {
            this.logId = logId;
            // "0.##" drops trailing zeros from the total, so 24.0 shows as 24 and 20.50 as 20.5;
            // UserScore uses default formatting.
            this.lblScore.Text = $"总分{analysis.TotalScore:0.##} / 得分{analysis.UserScore}";
            var controller = SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.PaperController;
            // Without a controller or a topic list, only the score label changes.
            if(controller == null || analysis.Topics == null) {
                return;
            }
            // Keyed by topic id; if TopicID repeats, the later topic's answer replaces the earlier
            // one.
            var answers = new System.Collections.Generic.Dictionary<Guid, object>();
            foreach(var log in analysis.Topics) {
                // A topic with no matching question item is skipped, so its score and answer are
                // not shown.
                var item = controller.QuestionItems.FirstOrDefault(p => p.Id == log.TopicID);
                if(item == null) {
                    continue;
                }
                item.UserScore = log.Score;
                // Recording types get a local file path, with the log id string as the folder key;
                // every other type keeps the raw answer.
                answers[log.TopicID] = item.Type.IsRecording() ? GetAnswerPath(log, logId.ToString()) : log.UserAnswer;
            }
            controller.InitAnswers(answers);
        }

        private void questionGroupPanel_ItemSelected(object sender, EventArgs e) {
            // The clicked title's Tag holds its QuestionVo; a Tag of any other type binds null.
            var tag = ((QuestionGroupTitle)sender).Tag as QuestionVo;

            this.questionView.BindContent(tag, true);
        }

        public void ShowProgressBar(IFixedTime fixedTime) {
            // Records the caller as owner before setting the bar to audio-player style and showing
            // it with its panel.
            curPlayer = fixedTime;
            this.ucProgressStatus1.SetProgressStyle(fixedTime, UserControls.ProgressBarStyle.AudioPlayer);
            this.ucProgressStatus1.StatusText = "正在播放";
            this.ucProgressStatus1.Init();
            this.ucProgressStatus1.Visible = true;
            this.pnl.Visible = true;
        }
        public void HideProgressBar(IFixedTime fixedTime) {
            // Only the player registered by the latest ShowProgressBar can hide the bar; calls
            // from earlier players are ignored.
            if(this.curPlayer != fixedTime) {
                return;
            }

            this.ucProgressStatus1.ClearStatus();
            this.ucProgressStatus1.Visible = false;
            this.pnl.Visible = false;
        }

        private string GetAnswerPath(PaperAnalysisResponse.TaskTopicLog log, string key) {
            if(log == null) {
                return string.Empty;
            }

            // Returns an empty string when no task is loaded.
            var ti = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if(ti == null) {
                return string.Empty;
            }


            return DownloadFile(log.UserAnswer, key, log.TopicID);
        }
        /// <summary>
        /// 如果文件不存在，则下载
        /// </summary>
        /// <param name="url"></param>
        /// <param name="key"></param>
        /// <param name="topicId"></param>
        private string DownloadFile(string url, string key, Guid topicId) {
            // Before InitData sets a log id, the URL itself is returned.
            if(this.logId == Guid.Empty) {
                return url;
            }

            if(string.IsNullOrEmpty(url)) {
                return url;
            }

            // Checks first for an answer saved locally under the same key; if its path exists on
            // disk, that path is returned and nothing is downloaded.
            var answer = SingletonClass<HwAnswerResolver>.Instance.GetAnswer(key);
            if(answer != null && answer.Data != null && answer.Data.Count > 0) {
                var first = (from p in answer.Data where p.Id == topicId select p.UserAnswer).FirstOrDefault();
                var userAnswer = first?.ToString();
                /**
                 * 先找到答案队列
                 * 如果有
                 * 这时候检查文件是否存在
                 * 存在则返回
                 */
                if(System.IO.File.Exists(userAnswer)) {
                    return userAnswer;
                }
            }

            // Otherwise the path is UserAnswerDir/key/topicId.wav; for example, key "a" and topic
            // "b" give UserAnswerDir\a\b.wav.
            var fileName = $"{topicId}.wav";
            var filePath = System.IO.Path.Combine(SingletonClass<FileManager>.Instance.UserAnswerDir, key, fileName);
            if(!System.IO.File.Exists(filePath)) {
                var downloadFileTask = new DownloadFileTask() {
                    AttachName = fileName,
                    Url = url,
                    DirectoryPath = System.IO.Path.Combine(SingletonClass<FileManager>.Instance.UserAnswerDir, key)
                };

                // The path below is returned right after Start, without checking that the file now
                // exists.
                downloadFileTask.Start();
            }

            return filePath;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Component Designer 生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.pnl = new System.Windows.Forms.Panel();
            this.ucProgressStatus1 = new DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus();
            this.dravofenPanel4 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.questionView = new DRAVOFEN.Student.PC.UI.PaperView.QuestionView();
            this.questionGroupPanel = new DRAVOFEN.Student.PC.UI.Custom.QuestionGroupPanel();
            this.dravofenPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dravofenPanel6 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lblScore = new System.Windows.Forms.Label();
            this.dravofenPanel5 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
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
            this.pnl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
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
            this.dravofenPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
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
            this.dravofenPanel4.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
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
            this.questionGroupPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.questionGroupPanel.AutoSize = true;
            this.questionGroupPanel.BackColor = System.Drawing.Color.Transparent;
            this.questionGroupPanel.Location = new System.Drawing.Point(10, 91);
            this.questionGroupPanel.Name = "questionGroupPanel";
            this.questionGroupPanel.Size = new System.Drawing.Size(200, 293);
            this.questionGroupPanel.TabIndex = 3;
            this.questionGroupPanel.ItemSelected += new System.EventHandler(this.questionGroupPanel_ItemSelected);
            // 
            // dravofenPanel2
            // 
            this.dravofenPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(245)))), ((int)(((byte)(246)))));
            this.dravofenPanel2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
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
            this.dravofenPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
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
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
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
            this.dravofenPanel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dravofenPanel5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.dravofenPanel5.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.dravofenPanel5.BorderType = default(Gdu.WinFormUI.ButtonBorderType);
            this.dravofenPanel5.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel5.Controls.Add(this.label6);
            this.dravofenPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.dravofenPanel5.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel5.Name = "dravofenPanel5";
            this.dravofenPanel5.Radius = 0;
            this.dravofenPanel5.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel5.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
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
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel1.Size = new System.Drawing.Size(220, 57);
            this.dravofenPanel1.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 16F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(152)))), ((int)(((byte)(232)))));
            this.label5.Location = new System.Drawing.Point(38, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(145, 30);
            this.label5.TabIndex = 0;
            this.label5.Text = "试卷分析报告";
            // 
            // ViewPaperResult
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
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private System.Windows.Forms.Label label5;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel2;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel4;
        /// <summary>
        /// Gets the paper controller in OnActive and the selected question from the group panel.
        /// </summary>
        private DRAVOFEN.Student.PC.UI.PaperView.QuestionView questionView;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel6;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel2;
        private DRAVOFEN.Student.PC.UI.Custom.QuestionGroupPanel questionGroupPanel;
        /// <summary>
        /// Lives inside pnl; both are shown and hidden together by the two progress-bar methods.
        /// </summary>
        private DRAVOFEN.Student.PC.UI.UserControls.UcProgressStatus ucProgressStatus1;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel5;
    }
}

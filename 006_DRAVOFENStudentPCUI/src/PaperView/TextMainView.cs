/*
 * Runs one sentence-reading or recitation item of a text task: it loads the current item and its
 * type's list from ExamTextManager, shows a window of neighbouring sentences or a single
 * recitation view, and lets the pupil play the model audio and record an answer through the shared
 * player and recorder singletons. When recording ends, the answer file is handed to the active
 * question view and a 2-second timer polls TaskManager until a grade comes back. Activation
 * subscribes to the recorder's finish event and deactivation unsubscribes and stops all media. The
 * previous and next buttons move the manager's cursor and rebind the page, with a hand-in prompt
 * after the last item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.UserControls;
using ProgressBarStyle = DRAVOFEN.Student.PC.UI.UserControls.ProgressBarStyle;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class TextMainView : View2
    {
        /// <summary>
        /// The view whose audio is played and which receives the recorded answer; BindContent
        /// replaces it on each bind.
        /// </summary>
        TextViewBase questionView;
        private TextQuestionVo _CurText;
        private TextQuestionVo[] allText;
        /// <summary>
        /// Count of items sharing the current item's type, used in the title and for the
        /// last-sentence test in SetButtonStatus.
        /// </summary>
        int Total;
        Media.SingletonPlayer player = SingletonClass<Media.SingletonPlayer>.Instance;
        Media.SingletonRecorder recorder = SingletonClass<Media.SingletonRecorder>.Instance;
        string recordFilePath = string.Empty;
        /// <summary>
        /// Recording limit in seconds; btnRecord_Click overwrites it only for recitation items, by
        /// grade.
        /// </summary>
        int recordSecond = Consts.TextRecordSecond;
        string taskName = "";

        public TextMainView()
        {
            InitializeComponent();
        }

        protected override void OnActive()
        {
            base.OnActive();
            this.allText = SingletonClass<ExamTextManager>.Instance.AllSentences;
            this._CurText = SingletonClass<ExamTextManager>.Instance.CurText;
            this.taskName = SingletonClass<ExamManager>.Instance.CurrentTaskInfo.Name;
            // The recorder is a shared singleton, so this subscription is paired with the removal
            // in OnDeactivating; without it the handler would keep firing after the page is left
            // and would be added again on each activation.
            recorder.FinishHandler += Recorder_FinishHandler;
            BindContent();
        }
        protected override void OnDeactivating(CancelEventArgs e)
        {
            base.OnDeactivating(e);
            recorder.FinishHandler -= Recorder_FinishHandler;
            Clear();
        }
        /// <summary>
        /// Stops polling and any playback or recording, hides the score badge and restores the
        /// navigation buttons.
        /// </summary>
        private void Clear()
        {
            this.timerPolling.Stop();
            player.Stop();
            recorder.Stop();
            btnScore.Text = "...";
            btnScore.Visible = false;
            HideStatusBar();
        }
        /// <summary>
        /// Runs both from the recorder's finish event and directly from btnRecord_Click when the
        /// pupil stops recording; it saves the file through the current question view and then
        /// starts grade polling.
        /// </summary>
        private void Recorder_FinishHandler()
        {
            this.lbTip.Text = "处理中，请稍候...";
            this.btnRecord.Image = Properties.Resources.wait_icon;
            this.recordFilePath = recorder.OutputFilePath;
            HideStatusBar();
            this.questionView.SaveAnswer(recordFilePath);
            this.timerPolling.Start();
        }
        private void BindContent()
        {
            this.Clear();
            // The navigation buttons were disabled by the click handlers, so they are re-enabled
            // even when there is nothing to show.
            if (this._CurText == null)
            {
                this.btnNext.Enabled = this.btnLast.Enabled = true;
                return;
            }

            if (!string.IsNullOrEmpty(this._CurText.UserScore))
            {
                this.ShowScore(this._CurText.UserScore);
            }

            var ls = this.allText.Where(p => p.Type == this._CurText.Type).ToList();
            this.Total = ls.Count();
            this.lbTitle.Text = string.Format("{0} - {1}({2}/{3})", taskName, this._CurText.Type.ToDescr(), this._CurText.Number, Total);
            this.SetButtonStatus();
            this.tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.RowCount = 0;
            bool bl = true;
            //句子
            if (this._CurText.Type == TopicContentType.Sentence)
            {
                // Picks up to four rows of the sentence list by index. With Total 10: Number 5
                // gives start 2 and indexes 2 to 5; Number 10 is clamped to cur 9, start 6,
                // indexes 6 to 9; Number 2 gives start -1, floored to 0, indexes 0 to 3. With
                // Total 3, start floors to 0 and Math.Min takes 3 rows.
                int cur = this._CurText.Number;
                if (cur >= Total) cur = Total - 1;
                int start = cur - 3;
                if (start < 0) start = 0;
                if (cur >= Total - 1)
                {
                    start = Total - 4;
                }
                if (start < 0) start = 0;

                var itemLines = ls.GetRange(start, Math.Min(4, Total - start));
                int iRow = 0;
                foreach (var item in itemLines)
                {
                    if (item.Type == TopicContentType.Recite) continue;

                    var itemView = new TextItemView();
                    if (item.Id == this._CurText.Id)
                    {
                        this.questionView = itemView;
                        itemView.IsChoice = true;
                        // bl stays true until the current item's row is reached, so rows before it
                        // bind with false and rows after it bind with the current item's scored
                        // flag.
                        bl = string.IsNullOrEmpty(item.UserScore);
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30));
                    }
                    else
                    {
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 18));
                    }
                    itemView.Tag = item;
                    itemView.AutoSize = true;
                    itemView.Dock = DockStyle.Fill;
                    itemView.BindContent(item, !bl);
                    itemView.Margin = new Padding(0, 10, 0, 10);
                    itemView.Show();
                    tableLayoutPanel1.Controls.Add(itemView, 0, iRow);
                    iRow++;
                }
                // Plays the model audio automatically when the current item has no score yet, or
                // when it is not in the window.
                if (bl) this.btnPlay_Click(this.btnPlay, null);
            }//背诵
            else if (this._CurText.Type == TopicContentType.Recite)
            {
                var itemView = new TextReciteView();
                itemView.Tag = this._CurText;
                bl = string.IsNullOrEmpty(this._CurText.UserScore);
                itemView.BindContent(this._CurText, !bl);
                itemView.Dock = DockStyle.Fill;
                itemView.Show();


                this.questionView = itemView;
                tableLayoutPanel1.AutoScroll = true;
                tableLayoutPanel1.ColumnCount = 1;
                tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
                tableLayoutPanel1.Controls.Add(itemView, 0, 0);
                tableLayoutPanel1.RowCount = 1;
                // The only row is sized to the recitation title's preferred height.
                tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, itemView.lbTitle.PreferredHeight));
            }
            this.btnNext.Enabled = this.btnLast.Enabled = true;
        }
        /// <summary>
        /// Syncs the play and record icons and tip with the live player and recorder state, then
        /// labels the navigation buttons: a recitation shows submit, the item whose Number equals
        /// Total shows next question, any other shows next sentence.
        /// </summary>
        private void SetButtonStatus()
        {
            if (this.player.CurrentState == Media.PlayerState.Playing)
            {
                this.btnPlay.Image = Properties.Resources.playing_circle_icon;//正在播放
            }
            else
            {
                this.btnPlay.Image = Properties.Resources.play_circle_icon;//未播放
            }
            if (this.recorder.IsRecording)
            {
                this.lbTip.Text = "点击按钮 停止录音";
                this.btnRecord.Image = Properties.Resources.recording_icon;
            }
            else
            {
                this.lbTip.Text = "点击按钮 开始录音";
                this.btnRecord.Image = Properties.Resources.record_icon;
            }
            if (this._CurText == null) return;
            if (this._CurText.Type == TopicContentType.Recite)
            {
                this.btnNext.Text = "提交";
                btnLast.Text = "< 上一题";
            }
            else if (this._CurText.Number == Total)
            {
                btnLast.Text = "< 上一句";
                this.btnNext.Text = "下一题 >";
            }
            else
            {
                btnLast.Text = "< 上一句";
                this.btnNext.Text = "下一句 >";
            }
        }
        private void ShowStatusBar(string msg, IFixedTime fixedTime, ProgressBarStyle style)
        {
            // Wrapped in App.SafeInvoke because it is passed the recorder as its IFixedTime; the
            // progress bar replaces the navigation buttons while it is shown.
            App.SafeInvoke(this, () =>
            {
                this.btnLast.Visible = this.btnNext.Visible = false;
                this.ucProgressStatus.StatusText = msg;
                this.ucProgressStatus.SetProgressStyle(fixedTime, style);
                this.ucProgressStatus.Init();
                this.ucProgressStatus.Visible = true;
            });
        }

        private void HideStatusBar()
        {
            this.ucProgressStatus.Visible = false;
            this.btnNext.Visible = this.btnLast.Visible = true;
            ucProgressStatus.StopTimer();
            ucProgressStatus.ClearStatus();

        }
        /// <summary>
        /// Stops any recording first, then toggles playback; the callback passed to Play refreshes
        /// the icons when playback ends, and the call below refreshes them at once.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            recorder.Stop();
            if (player.CurrentState == Media.PlayerState.Playing)
            {
                player.Stop();
            }
            else
            {
                var file = questionView.GetPlayFile();
                player.Play(file, () => SetButtonStatus());
            }
            this.SetButtonStatus();
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // Hides the previous grade and stops playback so the recorder works on its own.
            this.btnScore.Visible = false;
            player.Stop();
            if (recorder.IsRecording)
            {
                recorder.Stop();
                this.SetButtonStatus();
                Recorder_FinishHandler();
            }
            else
            {
                if (this._CurText.Type == TopicContentType.Recite)
                {
                    // Recitation time depends on the logged-in pupil's grade: 180 seconds for 八年级,
                    // 240 for 九年级, otherwise Consts.TextReciteSecond; a missing login falls to
                    // Grade.Others.
                    switch (SingletonClass<SystemManager>.Instance.CurrentLogin?.Grade ?? Grade.Others)
                    {
                        case Grade.八年级:
                            recordSecond = 180;
                            break;
                        case Grade.九年级:
                            recordSecond = 240;
                            break;
                        default:
                            recordSecond = Consts.TextReciteSecond;
                            break;
                    }
                }

                // The recorder is passed to the status bar as its time source, so the bar follows
                // the recording limit.
                recorder.Start(Path.Combine(Setting.AppDataDir, "TempAudio"), recordSecond);
                this.SetButtonStatus();
                ShowStatusBar("正在录音", recorder, ProgressBarStyle.SoundRecord);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Disabled until BindContent re-enables them, so repeated clicks cannot advance the
            // cursor twice.
            this.btnNext.Enabled = this.btnLast.Enabled = false;
            this._CurText = SingletonClass<ExamTextManager>.Instance.NextText();
            // NextText returns null past the last item. If the pupil cancels handing in, the
            // page goes on with the item it shows (the manager stays on it).
            if (this._CurText == null && ConfirmDialog.Show("确定要交卷吗？", 425, 284) == System.Windows.Forms.DialogResult.OK)
            {
                App.ShowView<PageWaitUpload>(null);
            }
            else
            {
                // Rereads the manager's current item, which covers both a normal move and a
                // cancelled hand-in where NextText returned null.
                this._CurText = SingletonClass<ExamTextManager>.Instance.CurText;
                BindContent();
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            this.btnNext.Enabled = this.btnLast.Enabled = false;
            // When LastText returns null, BindContent only re-enables the buttons and leaves the
            // rows as they were.
            this._CurText = SingletonClass<ExamTextManager>.Instance.LastText();
            BindContent();
        }

        /// <summary>
        /// Ticks every 2000 ms after a recording is saved. A null check result stops polling, an
        /// empty ID keeps polling, and any status other than Scored also keeps it going until the
        /// next tick.
        /// </summary>
        private void timerPolling_Tick(object sender, EventArgs e)
        {
            var data = this.questionView.CurrentContent as TextQuestionVo;
            if (data == null)
            {
                this.timerPolling.Stop();
                this.SetButtonStatus();
                return;
            }
            var logId = SingletonClass<ExamTextManager>.Instance.TaskLogId;
            var result = SingletonClass<TaskManager>.Instance.CheckTopic(logId, data.Id, data.Type);
            if (result == null)
            {
                this.timerPolling.Stop();
                return;
            }
            if (result.ID == Guid.Empty)
            {
                return;
            }
            if (result.Status== ScoreStatus.Scored)
            {
                this.timerPolling.Stop();
                this.SetButtonStatus();
                this.ShowScore(result.ScoreLevel);
                // Writes the grade onto the graded item of the shared sentence list so that coming
                // back to it shows the score without polling again.
                data.UserScore = result.ScoreLevel;
            }
        }
        private void ShowScore(string score)
        {
            // The badge colour comes from AppHelper.GetScoreColor for the given score text.
            btnScore.MainColor = AppHelper.GetScoreColor(score);
            btnScore.Text = score;
            btnScore.Visible = true;
        }
    }
}

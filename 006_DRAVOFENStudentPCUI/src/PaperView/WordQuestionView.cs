/*
 * Read-after-me stage. Render shows the meaning and an example, hides the tick/cross, and either
 * shows a stored grade or plays the demo audio. The record button toggles the recorder. When a
 * recording finishes, whether by time limit or a second click, any stored result is cleared, the
 * file path goes through SaveAnswer, and polling starts. When polling finishes, the word object's
 * UserScore is shown on the score button. The finish handler is attached per recording and
 * detached on finish and on dispose.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Student.PC.UI.UserControls.Word;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 单词跟读：听示范音后录音，录音交服务器评分，轮询得到等级后显示
    /// </summary>
    public class WordQuestionView : WordAnswerViewBase
    {
        private Label lbExplain;
        private LinkLabel lnkDetail;
        private UcWordExample ucWordExample;
        private PictureBox btnRecord;
        private DravofenButton btnScore;

        public WordQuestionView()
        {
            InitializeComponent();
            // Shows whatever grade text the word object holds when polling ends.
            this.PollingFinished += (s, e) => ShowScore(this._WordVO.UserScore);
        }

        protected override void Render()
        {
            base.Render();
            var vo = this._WordVO;
            // This stage shows its grade on the score button rather than as a tick or a cross.
            this.picResult.Visible = false;
            this.lbExplain.Text = vo.Explain;
            this.ucWordExample.ShowExample(vo.ExampleCH, vo.ExampleEn, GetTaskImage(vo.ExampleImage));

            var result = ExamWordManager.Instance.GetWordResult(vo.Id, vo.Type);
            // With an earlier result, its grade is shown and the demo audio is not played.
            if (result != null)
            {
                ShowScore(result.Text);
            }
            else
            {
                PlayAudio(vo.Audio);
            }
        }

        private void ShowScore(string level)
        {
            // Restores the record icon after the recording or waiting icon.
            this.btnRecord.Image = Resources.record_icon;
            this.btnScore.Text = level;
            this.btnScore.MainColor = AppHelper.GetScoreColor(level);
            // An empty level hides the button.
            this.btnScore.Visible = !string.IsNullOrEmpty(level);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            var recorder = SingletonRecorder.Instance;
            // Demo playback is stopped whether this click starts or stops a recording.
            SingletonPlayer.Instance.Stop();
            if (recorder.IsRecording)
            {
                // A manual stop raises no finish event, so the finish steps run here.
                recorder.Stop();
                Recorder_FinishHandler();
                return;
            }
            this.btnScore.Visible = false;
            this.btnRecord.Image = Resources.recording_icon;
            // Subscribed for this recording only; Recorder_FinishHandler removes it again.
            recorder.FinishHandler += Recorder_FinishHandler;
            // Recording is limited to Consts.WordRecordSecond and written under TempAudio in the
            // app data directory.
            recorder.Start(Path.Combine(Setting.AppDataDir, "TempAudio"), Consts.WordRecordSecond);
        }

        private void Recorder_FinishHandler()
        {
            var recorder = SingletonRecorder.Instance;
            // Unsubscribing first means each recording's finish is handled once.
            recorder.FinishHandler -= Recorder_FinishHandler;
            App.SafeInvoke(this, () =>
            {
                this.btnRecord.Image = Resources.wait_icon;
                // The new recording is scored afresh, not taken from an earlier result.
                ExamWordManager.Instance.ClearWordResult(this._WordVO.Id, this._WordVO.Type);
                // A non-empty path marks a new answer, so SaveAnswer submits it even if an earlier
                // one was sent.
                SaveAnswer(recorder.OutputFilePath);
                StartPolling();
            });
        }

        private void lnkDetail_Click(object sender, EventArgs e)
        {
            ShowWordTip(this._WordVO.Id);
        }

        protected override void Dispose(bool disposing)
        {
            // Detached so the recorder keeps no handler pointing at a disposed view.
            SingletonRecorder.Instance.FinishHandler -= Recorder_FinishHandler;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbExplain = new System.Windows.Forms.Label();
            this.lnkDetail = new System.Windows.Forms.LinkLabel();
            this.ucWordExample = new DRAVOFEN.Student.PC.UI.UserControls.Word.UcWordExample();
            this.btnRecord = new System.Windows.Forms.PictureBox();
            this.btnScore = new DRAVOFEN.UI.Custom.DravofenButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // lbExplain
            // 
            this.lbExplain.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbExplain.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbExplain.Location = new System.Drawing.Point(0, 90);
            this.lbExplain.Name = "lbExplain";
            this.lbExplain.Size = new System.Drawing.Size(634, 28);
            this.lbExplain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lnkDetail
            // 
            this.lnkDetail.AutoSize = true;
            this.lnkDetail.Location = new System.Drawing.Point(640, 96);
            this.lnkDetail.Name = "lnkDetail";
            this.lnkDetail.Text = "单词详情";
            this.lnkDetail.Click += new System.EventHandler(this.lnkDetail_Click);
            // 
            // ucWordExample
            // 
            this.ucWordExample.Location = new System.Drawing.Point(81, 122);
            this.ucWordExample.Name = "ucWordExample";
            this.ucWordExample.Size = new System.Drawing.Size(551, 196);
            // 
            // btnRecord
            // 
            this.btnRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRecord.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.record_icon;
            this.btnRecord.Location = new System.Drawing.Point(325, 326);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(65, 65);
            this.btnRecord.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnRecord.TabStop = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnScore
            // 
            this.btnScore.Location = new System.Drawing.Point(405, 333);
            this.btnScore.Name = "btnScore";
            this.btnScore.RoundedRadius = 50;
            this.btnScore.Size = new System.Drawing.Size(50, 50);
            this.btnScore.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Circle;
            this.btnScore.TextColor = System.Drawing.Color.White;
            this.btnScore.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnScore.Visible = false;
            // 
            // WordQuestionView
            // 
            this.Controls.Add(this.lbExplain);
            this.Controls.Add(this.lnkDetail);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.btnScore);
            // Added after the buttons so that, grown by font scaling, it stays behind them.
            this.Controls.Add(this.ucWordExample);
            this.Name = "WordQuestionView";
            ((System.ComponentModel.ISupportInitialize)(this.btnRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

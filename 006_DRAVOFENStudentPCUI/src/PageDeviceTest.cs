/*
 * Drives a two-stage headset check: a playback test and then a microphone test. The play buttons
 * play the bundled TestMic.mp3 through the shared player. When playback ends, the play button
 * gives way to dravofenBtnOk, which reveals the record button. Recording goes through the shared
 * recorder, whose finish handler is hooked only while the page is active; it stores the file path
 * and shows playback, re-record and ready buttons. deviceTestStatus marks whether recording has
 * begun, and that changes what SetButtonStatus does when playback ends.
 */
using System;
using System.IO;
using System.Web;
using DRAVOFEN.Logger;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class PageDeviceTest : View2
    {
        public PageDeviceTest()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 录音文件路径
        /// </summary>
        public string recordFilePath;

        /// <summary>
        /// 录音时长
        /// </summary>
        private int recordSecond = 5;

        /// <summary>
        /// Both fields hold shared SingletonClass instances rather than page-owned objects, so the
        /// page stops them when it deactivates instead of disposing them.
        /// </summary>
        private SingletonPlayer player = SingletonClass<SingletonPlayer>.Instance;
        private SingletonRecorder recorder = SingletonClass<SingletonRecorder>.Instance;
        /// <summary>
        /// Set by Play, so dravofenBtnRecoredPlay_Click stops playback only when the recording is
        /// what is playing.
        /// </summary>
        private bool isPlayRecording;

        /// <summary>
        /// 设备测试状态 0未录音，1已录音
        /// </summary>
        private int deviceTestStatus = 0;

        protected override void OnActive()
        {
            base.OnActive();

            // Paired with the removal in OnDeactivating; without it, each reactivation would add
            // another subscription and Recorder_FinishHandler would run once per activation.
            recorder.FinishHandler += Recorder_FinishHandler;
        }

        protected override void OnDeactivating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivating(e);
            recorder.FinishHandler -= Recorder_FinishHandler;

            // Leaving the page stops any playback or recording still in progress and clears the
            // bar.
            player.Stop();
            recorder.Stop();
            ucProgressStatus.ClearStatus();
        }

        void Player_PlaybackStopped()
        {
            // Runs the button and bar updates through App.PostContext; the bar is hidden only if
            // neither playback nor recording is active when the posted work runs.
            App.PostContext(() =>
            {
                SetButtonStatus();

                if (player.CurrentState != PlayerState.Playing && recorder.IsRecording == false)
                {
                    HideStatusBar();
                }
            }
            );
        }

        void SetButtonStatus()
        {
            if (player.CurrentState == PlayerState.Playing)
            {
                dravofenBtnPlay.Text = "停止播放";
                dravofenBtnOk.Visible = false;
            }
            else
            {
                // Only before any recording (status 0) does the end of playback hide the play
                // button and show dravofenBtnOk; once status is 1, these buttons are left as they
                // are.
                if (deviceTestStatus == 0)
                {
                    dravofenBtnPlay.Visible = false;
                    dravofenBtnOk.Visible = true;

                }
            }
            if (recorder.IsRecording == true)
            {
                btnStartRecord.Text = "停止录音";
            }

        }

        void Recorder_FinishHandler()
        {
            HideStatusBar();
            // recordFilePath is set only here, and dravofenBtnRecoredPlay becomes visible only in
            // the not-recording branch called next, so Play(true) uses the path of the latest
            // finished take.
            recordFilePath = recorder.OutputFilePath;
            SetRecordButtonStatus();
        }

        void ShowStatusBar(string msg, IFixedTime fixedTime, ProgressBarStyle style)
        {
            // The style is applied before Init and the bar is shown last; fixedTime is the player
            // or the recorder itself.
            ucProgressStatus.StatusText = msg;
            ucProgressStatus.SetProgressStyle(fixedTime, style);
            ucProgressStatus.Init();
            ucProgressStatus.Visible = true;
        }

        void HideStatusBar()
        {
            ucProgressStatus.Visible = false;
            ucProgressStatus.StopTimer();
            ucProgressStatus.ClearStatus();
        }

        void SetRecordButtonStatus()
        {
            // Hidden and then re-shown in both branches: while recording it is the stop button
            // alone, and afterwards it becomes re-record beside the playback and ready buttons.
            this.btnStartRecord.Visible = false;
            if (recorder.IsRecording)
            {
                btnStartRecord.Text = "停止录音";
                dravofenBtnRecoredPlay.Visible = false;
                btnStartExam.Visible = false;
                btnStartRecord.Visible = true;
            }
            else
            {
                btnStartRecord.Text = "重新录音";
                btnStartExam.Visible = true;
                dravofenBtnRecoredPlay.Visible = true;
                btnStartRecord.Visible = true;
            }

        }

        /// <summary>
        /// 播放 
        /// </summary>
        /// <param name="isPlayRecording">是否播放录音文件</param>
        void Play(bool isPlayRecording)
        {
            this.isPlayRecording = isPlayRecording;
            string fileName = isPlayRecording ? recordFilePath : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Media" + "\\TestMic.mp3");
            // Player_PlaybackStopped is the stop callback, so the buttons and bar are reset when
            // playback ends.
            player.Play(fileName, Player_PlaybackStopped);
            SetButtonStatus();
            var totalTime = player.TotalTime;
            ShowStatusBar("正在播放", player, ProgressBarStyle.AudioPlayer);
        }

        private void btnStartRecord_Click(object sender, EventArgs e)
        {

            if (recorder.IsRecording)//录音过程中，停止录音
            {
                recorder.Stop();
                // The recorder raises no finish for a take stopped by hand, so it ends here as a
                // timed one does: the bar goes and its file is the one played back.
                Recorder_FinishHandler();
            }
            else //非录音过程，开启录音
            {
                // Playback is stopped before recording starts; the take goes to TestRecorder under
                // Setting.AppDataDir, with recordSecond (5) passed as its length.
                player.Stop();
                recorder.Start(Path.Combine(Setting.AppDataDir, "TestRecorder"), recordSecond);
                SetRecordButtonStatus();
                ShowStatusBar("正在录音", recorder, ProgressBarStyle.SoundRecord);
            }
            // Set in both branches, so from the first record click on, SetButtonStatus no longer
            // swaps the play button for dravofenBtnOk.
            deviceTestStatus = 1;
            SetButtonStatus();

        }
        /// <summary>
        /// 准备就绪
        /// </summary>
        private void btnStartExam_Click(object sender, EventArgs e)
        {
            //加载任务界面
            App.MainForm.skinBtnTask.PerformClick();

        }
        /// <summary>
        /// 播放 按钮事件
        /// </summary>
        private void dravofenBtnPlay_Click(object sender, EventArgs e)
        {
            // Whatever is playing, sample or recording, a click stops it rather than restarting
            // the sample.
            if (player.CurrentState == PlayerState.Playing)
            {
                player.Stop();
            }
            else
            {
                Play(false);
            }
        }
        /// <summary>
        /// 测试好了
        /// </summary>
        private void dravofenBtnOk_Click(object sender, EventArgs e)
        {
            // Switches to the second stage: the heading changes to the recording test and the
            // record button appears.
            label6.Text = "录音测试";
            btnStartRecord.Visible = true;
            dravofenBtnOk.Visible = false;
        }
        /// <summary>
        /// 录制的声音播放按钮
        /// </summary>
        private void dravofenBtnRecoredPlay_Click(object sender, EventArgs e)
        {
            // Stops only the recording's playback; if the sample is playing, Play(true) is called
            // instead.
            if (player.CurrentState == PlayerState.Playing && isPlayRecording)
            {
                player.Stop();
            }
            else
            {
                Play(true);
            }
        }
    }
}

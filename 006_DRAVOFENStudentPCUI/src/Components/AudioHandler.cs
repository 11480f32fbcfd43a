/*
 * Plays a question's reference audio, records the student's attempt, submits it on a background
 * task and polls for a score, which it shows on a round button. Init resets the shared player and
 * recorder, picks the recording limit from the content type, and then either plays the reference
 * audio or restores a saved score. Recording starts and stops through btnRecord_Click.
 * Recorder_FinishHandler caches and submits the file, stores the returned answer id in
 * btnScore.Tag and starts timerPolling. Each tick queries the result until its status leaves
 * Ready, then shows the score or a retry prompt and calls OralFinishHandler.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Components
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Globalization", "CA1303:请不要将文本作为本地化参数传递", Justification = "<挂起>")]
    public partial class AudioHandler : UserControl, IDisposable
    {
        /// <summary>
        /// playPath is the reference audio; recordPath stays empty until a recording finishes or a
        /// saved answer restores it, and PlayRecordAudio does nothing while it is empty.
        /// </summary>
        private string playPath = null;
        private string recordPath = null;
        private QuestionItem question;
        /// <summary>
        /// Both are shared singleton instances, so stopping them here also stops playback or
        /// recording started by other code.
        /// </summary>
        private DRAVOFEN.Media.SingletonPlayer m_Player = SingletonClass<DRAVOFEN.Media.SingletonPlayer>.Instance;
        private DRAVOFEN.Media.SingletonRecorder m_Recorder = SingletonClass<DRAVOFEN.Media.SingletonRecorder>.Instance;
        /// <summary>
        /// Limit in seconds passed to the recorder's Start; the main Init overwrites it on every
        /// call.
        /// </summary>
        public int recordSecond = Consts.WordRecordSecond; //最大录制时间
        /// <summary>
        /// 一轮 录制结束 回调
        /// </summary>
        public Action OralFinishHandler;
        /// <summary>
        /// 播放 结束 回调
        /// </summary>
        public Action PlayFinishHandler;
        /// <summary>
        /// Holds the score button's caption while the recording plays, because the button shows
        /// "..." during playback.
        /// </summary>
        private string originalText;
        public AudioHandler()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化 音频录制
        /// </summary>
        /// <param name="id"></param>
        /// <param name="url"></param>
        public void Init(string id, string url)
        {
            // Builds a Symbol-type item, so the submit and poll branches treat this audio as a
            // Symbol question.
            string file = TaskHelper.TryGetDownFile(url, FileFromType.Symbol, "");
            QuestionItem item = new QuestionItem()
            {
                Id = id,
                Type = PaperType.Symbol
            };
            Init(file, item);
        }
        /// <summary>
        /// 仅含音频播放-录制-打分
        /// </summary>
        /// <param name="file"></param>
        public void Init(string file, QuestionItem item, Action action = null)
        {
            this.playPath = file;
            this.question = item;
            //重置
            if (m_Player.CurrentState == PlayerState.Playing)
            {
                m_Player.Stop();
            }
            if (m_Recorder.IsRecording)
            {
                m_Recorder.Stop();
            }
            this.btnScore.Visible = false;
            this.btnScore.Text = "...";
            this.btnScore.MainColor = Color.FromArgb(68, 179, 126);
            // Example: Sentence selects SentenceRecordSecond, while Word and any unlisted type
            // fall to WordRecordSecond.
            switch (item.ContentType)
            {
                case ReadContentType.Phrase:
                    recordSecond = Consts.PhraseRecordSecond;
                    break;
                case ReadContentType.Sentence:
                    recordSecond = Consts.SentenceRecordSecond;
                    break;
                default:
                    recordSecond = Consts.WordRecordSecond;
                    break;
            }

            // A null action keeps the OralFinishHandler already set instead of clearing it.
            if (action != null)
            {
                this.OralFinishHandler = action;
            }
            // 检查是否已经有过答案
            Guid qId = MIVOTOUtils.TryParse(item.Id, Guid.Empty);
            var answer = ExamReadManager.Instance.GetUserAnswer(qId);
            // With no saved answer, the reference audio plays as if the play button had been
            // clicked.
            if (answer == null)
            {
                btnPlay_Click(null, null);
                return;
            }
            var scoreInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<CheckWordResultResponse>(answer.Analysis);
            // An answer was saved but not scored successfully: wait 300 ms on the calling thread,
            // then play the reference audio so the student records again.
            if (scoreInfo == null || scoreInfo.Status != ScoreStatus.Success)
            {
                System.Threading.Thread.Sleep(300);
                this.PlayOriginalAudio(file);
                return;
            }
            // Restores the saved recording so the score button can replay it, then signals
            // completion before drawing the score.
            this.recordPath = answer.UserAnswer?.ToString();
            OralFinishHandler?.Invoke();
            // 拿词组和句练习的展示类型
            var showType = ConvertShowType(scoreInfo.ShowScoreType);
            ShowScore(scoreInfo.Status, scoreInfo.Result, showType);
        }
        public void PlayOriginalAudio(string path, Action playStopAction = null)
        {
            if (string.IsNullOrEmpty(path)) //播放地址为空 跳过了
            {
                return;
            }

            // Acts as a toggle: a call during any playback only stops it and returns, without
            // playing the new path.
            if (m_Player.CurrentState == PlayerState.Playing)
            {
                m_Player.Stop();
                return;
            }
            btnPlay.Image = Resources.playing_circle_icon;
            m_Player.Play(path, () =>
            {
                btnPlay.Image = Resources.play_circle_icon;
                playStopAction?.Invoke();
            });
        }
        public void PlayRecordAudio() 
        {
            if (string.IsNullOrEmpty(recordPath)) //还未录制 不播放
            {
                return;
            }
            // "..." marks that the recording is playing, so a second click stops it and puts back
            // the saved caption.
            if (btnScore.Text.Equals("..."))
            {
                m_Player.Stop();
                btnScore.Text = originalText;
                return;
            }
            originalText = btnScore.Text;
            this.btnScore.Text = "...";
            // The caption restore runs through App.SafeInvoke on this control.
            m_Player.Play(recordPath, () => {
                App.SafeInvoke(this, () => {
                    btnScore.Text = originalText;
                });
               
            });
        }
        /// <summary>
        /// Plays the reference audio and, in its completion callback, the recording; if something
        /// is already playing, PlayOriginalAudio only stops it and nothing else plays.
        /// </summary>
        public void CompareAudio() 
        {
            PlayOriginalAudio(playPath, () =>
            {
                App.SafeInvoke(this, () =>
                {
                    PlayRecordAudio();
                });
            });
        }

        #region private
        public void btnPlay_Click(object sender, EventArgs e)
        {
            PlayOriginalAudio(playPath);
        }
        private void btnRecord_Click(object sender, EventArgs e)
        {
            if (m_Player.CurrentState == PlayerState.Playing)
            {
                m_Player.Stop();
            }
            // Play and score stay hidden while recording and processing; Recorder_FinishHandler
            // shows btnPlay again, and btnScore returns only through ShowScore.
            btnPlay.Visible = btnScore.Visible = false;
            if (m_Recorder.IsRecording)
            {
                // A manual stop raises no finish event, so the finish steps run here.
                m_Recorder.Stop();
                Recorder_FinishHandler();
            }
            else
            {
                // Subscribes before Start so a stop at the time limit reaches
                // Recorder_FinishHandler; the handler unsubscribes after submitting, or in the
                // fault continuation.
                m_Recorder.FinishHandler += Recorder_FinishHandler;
                // Recordings go into a folder named by today's date as yyyyMMdd under
                // AppDataDir/answer.
                string dirPath = Path.Combine(Setting.AppDataDir, "answer", DateTime.Now.ToString("yyyyMMdd"));
                m_Recorder.Start(dirPath, recordSecond);//开始 录音
                // SetButtonStatus reads IsRecording, so it must run after Start to show the stop
                // prompt and icon.
                SetButtonStatus();
            }
        }
        public void btnScore_Click(object sender, EventArgs e)
        {
            PlayRecordAudio();
        }
        /// <summary>
        /// Runs from the recorder's finish event or directly after a manual stop. It caches the
        /// answer locally before submitting it off the UI thread.
        /// </summary>
        public void Recorder_FinishHandler()
        {
            btnPlay.Visible = true;
            //禁止再次点击
            lbTip.Text = "处理中，请稍候...";
            // The wait icon stays until SetButtonStatus runs, either on a failed submit or after a
            // score is shown.
            btnRecord.Image = Resources.wait_icon;
            recordPath = m_Recorder.OutputFilePath;

            // 缓存答案
            ExamReadManager.Instance.CacheUserAnswer(question.Id, recordPath);

            // Symbol questions with a LogId are submitted through SubmitRead, those without
            // through SubmitFreedomSymbol; any other type throws and ends in the fault
            // continuation.
            Task.Factory.StartNew(() => //开启多线程处理 音频数据
            {
                var audioStream = TaskHelper.GetFileStream(recordPath);
                string answerId;
                if (question.Type == PaperType.Symbol)
                {
                    if (question.LogId != Guid.Empty)
                    {
                        answerId = AnswerManager.Instance.SubmitRead(new Answer()
                        {
                            Key = question.Id,
                            Content = audioStream,
                            LogId = question.LogId
                        });
                    }
                    else
                    {
                        answerId = AnswerManager.Instance.SubmitFreedomSymbol(question.Id, audioStream);
                    }
                }
                else
                {
                    throw new NotSupportedException("不支持其他题型");
                }

                // 释放资源：注意服务器时间问题，有可能异步答案缓存了，但是提交未完成，下一次又进来了
                m_Recorder.FinishHandler -= Recorder_FinishHandler;
               
                // An empty answer id leaves nothing to poll, so the buttons are reset and the
                // timer is not started.
                if (string.IsNullOrEmpty(answerId))
                {
                    App.SafeInvoke(this, () =>
                    {
                        SetButtonStatus();
                    });
                    return;
                }

                // Tag carries the answer id to timerPolling_Tick; UI changes go through SafeInvoke
                // because this lambda runs on a pool thread.
                App.SafeInvoke(this, () =>
                {
                    //将分数标签暂存  当 结果出来之后 再开启录音
                    btnScore.Tag = answerId;
                    this.timerPolling.Start();//开启 线程 等待结果出来
                });

            }).ContinueWith(t =>
            {
                // Marks the exception as handled; this continuation runs only on fault, then
                // unsubscribes and resets the buttons.
                t.Exception?.Handle(ex => true);
                m_Recorder.FinishHandler -= Recorder_FinishHandler;
                App.SafeInvoke(this, () =>
                {
                    SetButtonStatus();
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Ticks every 300 ms; with no answer id in Tag the timer stops itself.
        /// </summary>
        private void timerPolling_Tick(object sender, EventArgs e)
        {
            string answerId = btnScore.Tag?.ToString();

            if (string.IsNullOrEmpty(answerId))
            {
                this.timerPolling.Stop();
                return;
            }

            CheckWordResultResponse response;

            string result = "";
            ScoreStatus status = ScoreStatus.Ready;
            ShowResultType showScoreType = default(ShowResultType);
            // Without a LogId, CheckAlphaResult's show type is used as is; with one,
            // CheckReadResult's type goes through ConvertShowType, and a Success result is synced
            // into the cached answer analysis.
            if (question.Type == PaperType.Symbol)
            {
                if (question.LogId == Guid.Empty)
                {
                    var data = TaskManager.Instance.CheckAlphaResult(answerId);
                    // A null response leaves status at Ready, so polling continues on the next
                    // tick.
                    if (data != null)
                    {
                        result = data.Result;
                        status = data.Status;
                        showScoreType = data.ShowScoreType;
                    }
                }
                else
                {
                    response = TaskManager.Instance.CheckReadResult(answerId, question.PronType);
                    if (response != null)
                    {
                        result = response.Result;
                        status = response.Status;
                        showScoreType = ConvertShowType(response.ShowScoreType);

                        if (response.Status == ScoreStatus.Success)
                        {
                            ExamReadManager.Instance.SyncAnswerAnalysis(response);
                        }
                    }
                }
            }
            else
            {
                throw new NotSupportedException("不支持的类型");
            }

            // Any status other than Ready ends polling; only Success shows a score, and
            // OralFinishHandler fires in both outcomes.
            if (status == ScoreStatus.Ready) //还没有计算完成 继续  否则关闭
            {
                return;
            }
            timerPolling.Stop();

            if (status == ScoreStatus.Success)//成功 显示分数
            {
                lbTip.Text = "点击按钮 开始录音";
                ShowScore(status, result, showScoreType);
            }
            else //失败继续 让用户 重新提交
            {
                lbTip.Text = "再试一次";
            }

            OralFinishHandler?.Invoke();
        }

        /// <summary>
        /// Arrow, Circle and Rectangle map one to one; any other value, including the default,
        /// gives Slide.
        /// </summary>
        private ShowResultType ConvertShowType(ShowScore type)
        {
            switch (type)
            {
                case Model.ShowScore.Arrow:
                    return ShowResultType.Arrow;
                case Model.ShowScore.Circle:
                    return ShowResultType.Circle;
                case Model.ShowScore.Rectangle:
                    return ShowResultType.Rectangle;
                default:
                    return ShowResultType.Slide;
            }
        }

        // 展示评分信息
        private void ShowScore(ScoreStatus status, string result, ShowResultType showScoreType)
        {
            // Shows nothing unless scoring succeeded with a non-empty result; the colour comes
            // from the result text.
            if (status != ScoreStatus.Success || string.IsNullOrEmpty(result))
            {
                return;
            }

            btnScore.MainColor = AppHelper.GetResultColor(result);
            this.btnScore.Visible = true;
            // Only Arrow and Rectangle show the raw result; Circle and Slide show a completed
            // label instead.
            if (showScoreType == ShowResultType.Arrow || showScoreType == ShowResultType.Rectangle)
            {
                this.btnScore.Text = result ?? "";
            }
            else
            {
                this.btnScore.Text = "已完成";
            }
            SetButtonStatus();
        }
        #endregion


        #region public 交互

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        public void SetButtonStatus()
        {
            // Reads the live state of the shared recorder and player rather than this control's
            // fields, so it also reflects actions started elsewhere.
            if (m_Recorder.IsRecording)
            {
                lbTip.Text = "点击按钮 停止录音";
                btnRecord.Image = Resources.recording_icon;
            }
            else
            {
                lbTip.Text = "点击按钮 开始录音";
                btnRecord.Image = Resources.record_icon;
            }
            btnPlay.Image = m_Player.CurrentState == PlayerState.Playing ? Resources.playing_circle_icon : Resources.play_circle_icon;
        }

        /// <summary>
        /// Stops the shared player, recorder and the polling timer before base disposal.
        /// </summary>
        public void Dispose()
        {
            m_Player.Stop();
            m_Recorder.Stop();
            this.timerPolling.Stop();
            base.Dispose();
        }
        #endregion
    }
}

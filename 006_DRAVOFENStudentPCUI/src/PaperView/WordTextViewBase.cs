/*
 * Runs the answer page for a word question and collects its score. StartPolling first checks for a
 * finished score. If there is none, it starts a WinForms timer whose Tick asks ExamWordManager to
 * check the task until the status is 评分完成. The score is then copied into the current
 * WordQuestionVo and PollingFinished is raised. Next_Click and Last_Click store an answered result
 * unless the result view is showing, move the manager to another question and call BindAction to
 * rebind. The timer exists only after Render has run InitializeComponent.
 */
using System;
using System.Windows.Forms;

using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using DRAVOFEN.Media;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    //答题页面基类
    public class WordTextViewBase : QuestionViewBase
    {
        //定时器
        public Timer timerPolling;

        //刷新绑定视图
        public Action BindAction;

        // 是否已回答
        public bool IsAnswered = false;

        //评分轮询完成
        public event EventHandler PollingFinished;

        //当前题目
        public WordQuestionVo _WordVO
        {
            get
            {
                // This is null when CurrentContent is not a WordQuestionVo, so the public methods
                // return early in that case.
                return this.CurrentContent as WordQuestionVo;
            }
        }

        protected override void Render()
        {
            base.Render();
            InitializeComponent();
            // A new timer starts stopped here, so polling begins only when StartPolling is called.
            this.timerPolling.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Stopping first keeps a pending Tick from running on a view that is being torn down.
            // The timer exists only once the view has been rendered.
            this.timerPolling?.Stop();
            this.timerPolling?.Dispose();
        }

        public virtual void StartPolling()
        {
            if (this._WordVO == null)
            {
                return;
            }
            if (this._WordVO.Id == Guid.Empty)
            {
                return;
            }

            // If scoring has already finished, the score is applied at once and no timer is
            // started. PollingFinished is then raised synchronously with null event args.
            var score = ExamWordManager.Instance.GetWordResult(_WordVO.Id, _WordVO.Type);
            if (score != null && score.Status == ScoreStatus.评分完成)
            {
                this._WordVO.Score = score.Score;
                this._WordVO.UserScore = score.Text;
                //调用后续任务
                PollingFinished?.Invoke(this, null);
                return;
            }

            // Interactive questions are checked every 500 ms and others every 2000 ms. For
            // example, scoring that takes 3 s costs about 6 ticks in the first case but only 1 or
            // 2 in the second.
            if (this._WordVO.Type == TopicContentType.互动题目)
            {
                this.timerPolling.Interval = 500;
            }
            else
            {
                this.timerPolling.Interval = 2000;
            }
            this.timerPolling.Start();
        }

        private void timerPolling_Tick(object sender, EventArgs e)
        {
            //获取当前任务id
            var taskLogId = ExamWordManager.Instance.CurWordInfo.TaskLogID;
            // Each tick uses the task log id of the manager's current word info.
            var response = ExamWordManager.Instance.CheckWord(taskLogId, _WordVO.Id, _WordVO.Type);
            // A null response stops polling for good. No score is applied and PollingFinished is
            // not raised.
            if (response == null)
            {
                this.timerPolling.Stop();
                return;
            }

            // An empty ID leaves the timer running, so the check is retried on the next tick.
            if (response.ID == Guid.Empty)
            {
                return;
            }

            if(response.Status == ScoreStatus.评分完成)
            {
                this.timerPolling.Stop();
                this._WordVO.Score = response.Score;
                // This path stores ScoreLevel as UserScore, while the immediate path in
                // StartPolling stores Text.
                this._WordVO.UserScore = response.ScoreLevel;
                //调用后续任务
                PollingFinished?.Invoke(this, e);
            }
        }

        /// <summary>
        /// 是否最后一题
        /// </summary>
        public bool IsLastTopic { get; set; }

        /// <summary>
        /// 保存答案
        /// </summary>
        public virtual void SaveAnswer(string content)
        {

        }

        /// <summary>
        /// 切换下一题
        /// </summary>
        /// <param name="act"></param>
        public virtual void Next_Click(Action act = null)
        {
            if(this._WordVO == null)
            {
                return;
            }

            //处理用户操作
            if (act != null)
            {
                act();
            }

            // act runs before saving, so it can update _WordVO first. A result is recorded only
            // when the question was answered and the result view is not showing.
            if (!IsShowResultView && IsAnswered)
            {
                ExamWordManager.Instance.AddWordResult(_WordVO.Id, _WordVO.Type, _WordVO.UserScore, _WordVO.Score, _WordVO.UserAnswer);
            }
            // A null result means there is no further question, so the user is asked to submit. If
            // they cancel, the view stays as it is.
            var result = ExamWordManager.Instance.NextWord();
            if (result == null)
            {
                if (ConfirmDialog.Show("确定要交卷吗？")
                    == DialogResult.OK)
                {
                    App.ShowView<PageWaitUpload>();
                }
            }
            else
            {
                this.BindAction?.Invoke();
            }
        }

        /// <summary>
        /// 切换上一题
        /// </summary>
        /// <param name="act"></param>
        public virtual void Last_Click(Action act = null)
        {
            if (this._WordVO == null)
            {
                return;
            }
            // Unlike Next_Click, the result is saved before act runs.
            if (!IsShowResultView && IsAnswered)
            {
                ExamWordManager.Instance.AddWordResult(_WordVO.Id, _WordVO.Type, _WordVO.UserScore, _WordVO.Score, _WordVO.UserAnswer);
            }
            if (act != null)
            {
                act();
            }
            // The return value of LastWord is ignored, and the view is always rebound.
            ExamWordManager.Instance.LastWord();
            this.BindAction?.Invoke();
        }

        public virtual FileCache GetPlayFile()
        {
            return null;
        }

        /// <summary>
        /// 显示提示框
        /// </summary>
        public void ShowWordTip(Guid id)
        {
            if (id == Guid.Empty)
            {
                return;
            }
            // User info is refreshed first so that the VIP flag read next is current.
            SystemManager.Instance.GetUserInfo();
            if (!SystemManager.Instance.CurrentLogin.VIP.IsVip)
            {
                TipDialog.Show("提示", "这是会员专享，请家长在手机端开通使用");
                return;
            }
            new dlgWord(id).ShowDialog();
        }

        /// <summary>
        /// 播放音频
        /// </summary>
        /// <param name="audio"></param>
        public void PlayAudio(string audio, Action act = null)
        {
            // If no file is found, nothing plays and act is never invoked.
            var file = this.GetTaskFile(audio);
            if (file == null)
            {
                return;
            }
            SingletonPlayer.Instance.Play(file, () => {
                act?.Invoke();
            });
        }

        /// <summary>
        /// 获取对错图片
        /// </summary>
        public System.Drawing.Image GetResultImage(decimal score)
        {
            // Any non-zero score counts as correct, including a partial one such as 0.5.
            if (score == 0)
                return Properties.Resources.error_icon_3x;
            else
                return Properties.Resources.correct_icon_3x;
        }

        /// <summary>
        /// 获取对错图片
        /// </summary>
        public System.Drawing.Image GetResultImage(string level)
        {
   
            // Only the exact string "√" counts as correct. Any other value, including an empty
            // string, gets the error icon.
            if (level.Equals("√"))
            {
                return Properties.Resources.correct_icon_3x;
            }
            return Properties.Resources.error_icon_3x;
        }

        #region private void InitializeComponent()
        System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerPolling = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timerPolling
            // 
            this.timerPolling.Interval = 2000;
            this.timerPolling.Tick += new System.EventHandler(this.timerPolling_Tick);
            // 
            // WordTextViewBase
            // 
            this.Name = "WordTextViewBase";
            this.ResumeLayout(false);

        }
        #endregion
        public void LeaveControl(Action act = null)
        {
            this.SaveAnswer(string.Empty);
            // In the result view, or when nothing was answered, act runs right away.
            if (IsShowResultView || !this.IsAnswered)
            {
                act?.Invoke();
                return;
            }
            // Otherwise a background task waits Consts.WordWaitMillSecond and then runs act
            // through App.SafeInvoke, so act does not run on the worker thread.
            System.Threading.Tasks.Task.Factory.StartNew(() => {
                System.Threading.Thread.Sleep(Consts.WordWaitMillSecond);
                App.SafeInvoke(this, () => {
                    act?.Invoke();
                });
            });
        }
    }
}

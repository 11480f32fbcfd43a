/*
 * Shows one exam question: its title, description and images, an item area built from its
 * sub-items, and, in result view, the listening text and a play button. BindContent stops the
 * shared player and then calls the base, which stores the content and calls Render; Render posts
 * the UI work through App.PostContext, and that work ends in BindItem. BindItem builds one child
 * view per sub-item with QuestionItemViewFactory and keeps them in questionItemViews, which
 * SaveAnswer later reads to build QueueAnswer records for PaperController. Recording items are
 * saved separately through SaveRecordingAnswer. An .mp4 AudioPath can be shown in a VLC control
 * that temporarily replaces the item views.
 */
using Newtonsoft.Json;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using QueueAnswer = DRAVOFEN.Student.PC.Model.QueueAnswer;
using DRAVOFEN.Student.PC.UI.Components;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Utils;
using Vlc.DotNet.Forms;

namespace DRAVOFEN.Student.PC.UI.PaperView
{

    /// <summary>
    /// 考卷题目容器
    /// </summary>
    public partial class QuestionView : QuestionViewBase
    {
        /// <summary>
        /// Set from CurrentContent in Render; it is null until the first bind, which is why most
        /// members check it first.
        /// </summary>
        private QuestionVo question;
        /// <summary>
        /// Rebuilt by each BindItem, in the same order as question.Items; SaveAnswer builds one
        /// QueueAnswer per entry.
        /// </summary>
        private List<QuestionItemViewBase> questionItemViews;

        /// <summary>
        /// Created by InitVideo only when AudioPath ends in .mp4 and the task returns a stream; an
        /// early return in InitVideo leaves any earlier value in place.
        /// </summary>
        public VlcControl vlcVideo;

        #region 属性

        /// <summary>
        /// 第一个小题的Id
        /// </summary>
        public Guid QuestionId
        {
            get
            {
                // Guid.Empty when no question is bound or it has no items; otherwise the Id of the
                // first item.
                if (question == null || question.Items == null)
                {
                    return Guid.Empty;
                }
                QuestionItemVoBase item = question.Items.FirstOrDefault();
                if (item == null)
                {
                    return Guid.Empty;
                }
                return item.Id;
            }
        }

        /// <summary>
        /// 考题题号
        /// </summary>
        public string QuestionNo
        {
            get
            {
                // The null-conditional chain yields "" when the question, its Items or the first
                // item is missing; otherwise it yields the first item's Number as text.
                return this.question?.Items?.FirstOrDefault()?.Number.ToString() ?? "";
            }
        }

        /// <summary>
        /// 获取考题标题
        /// </summary>
        public string QuestionTitle
        {
            get
            {
                return this.question != null ? this.question.Title : "";
            }
        }

        /// <summary>
        /// 获取或设置试卷控制器
        /// </summary>
        /// <value>The paper controller.</value>
        public PaperController PaperController { get; set; }

        #endregion

        /// <summary>
        /// 构造函数。
        /// </summary>
        public QuestionView()
        {
            InitializeComponent();
            // Removes the designer's placeholder picture, so flpPic only ever holds images added
            // from a bound question.
            flpPic.Controls.Clear();
        }

        public override void BindContent(object obj, bool isAnswerView)
        {

            // Stops playback left over from the previously bound question before the new content
            // is rendered.
            SingletonPlayer.Instance.Stop();

            base.BindContent(obj, isAnswerView);
        }

        protected override void Render()
        {




            base.Render();
            // A non-null content of another type throws InvalidCastException here; null passes the
            // cast and is reported inside the posted callback.
            this.question = (QuestionVo)this.CurrentContent;

            App.PostContext(() =>
            {
                if (this.question == null)
                {
                    MessageBox.Show("题目内容无效");
                    return;
                }


                // Outside result view both stay hidden; inside it, each is then shown or hidden by
                // its own content below.
                lblAudioText.Visible = pnlAudioPlay.Visible = IsShowResultView;

                if (this.IsShowResultView)
                {
                    lblAudioText.Text = this.question.AudioText?.Trim();

                    if (string.IsNullOrWhiteSpace(lblAudioText.Text))
                    {
                        lblAudioText.Visible = false;
                    }
                    else
                    {
                        lblAudioText.Visible = true;
                    }

                    // The panel is shown only for a non-blank path that does not contain
                    // "empty.mp3"; for example, "a/empty.mp3" hides it.
                    if (!string.IsNullOrWhiteSpace(this.question.AudioPath) && !this.question.AudioPath.Contains("empty.mp3"))
                    {
                        pnlAudioPlay.Visible = true;
                    }
                    else
                    {
                        pnlAudioPlay.Visible = false;
                    }
                }


                this.lblTitle.Text = this.question.Title?.Trim();
                this.lblDescr.Text = this.question.Descr?.Trim();

                // Clearing first keeps images from an earlier question from piling up when the
                // view is rebound.
                this.flpPic.Controls.Clear();
                this.AddPictureBox(this.flpPic, question.ImgList);

                this.BindItem();
            });
        }

        /// <summary>
        /// 清除题目区
        /// </summary>
        public void ClearItemView()
        {
            // RowCount drops to 0 here; BindItem sets it again from the item count.
            tlpItem.Controls.Clear();
            tlpItem.RowCount = 0;
        }


        /// <summary>
        /// Only paths ending in .mp4 are accepted, in any letter case because of ToLower. The
        /// stream comes from the task info, and any exception is swallowed.
        /// </summary>
        void InitVideo()
        {
            if (string.IsNullOrEmpty(this.question.AudioPath))
            {
                return;
            }
            try
            {
                if (!this.question.AudioPath.ToLower().EndsWith(".mp4"))
                {
                    return;
                }
                Stream stream = this.PaperController?.Configuration.TaskInfo?.ReadFileStream(this.question.AudioPath);
                if (stream == null)
                {
                    return;
                }
                vlcVideo = new VlcVideoPlayer().InitControl(stream);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the posted context: it builds the control, gives it a height of 400, starts
        /// playback, hides every current item view and puts the video in cell (0, 0) of tlpItem.
        /// </summary>
        public void ShowVideo(bool isMute = false)
        {
            App.PostContext(() =>
            {
                InitVideo();
                if (vlcVideo == null)
                    return;

                vlcVideo.Height = 400;
                vlcVideo.BackColor = System.Drawing.Color.White;

                vlcVideo.EndInit();
                vlcVideo.VlcMediaPlayer.Play();

                foreach (var item in tlpItem.Controls)
                {
                    Control c = item as Control;
                    c.Visible = false;
                }
                vlcVideo.Visible = true;
                tlpItem.Controls.Add(vlcVideo, 0, 0);
            });

        }

        /// <summary>
        /// Flips Visible on every control in tlpItem. After ShowVideo this hides the video and
        /// shows the item views again; calling it a second time flips them back.
        /// </summary>
        public void HiddenVideo()
        {
            App.PostContext(() =>
            {
                foreach (var item in tlpItem.Controls)
                {
                    Control c = item as Control;
                    c.Visible = !c.Visible;
                }
            });

        }

        /// <summary>
        /// 绑定题目项
        /// </summary>
        private void BindItem()
        {
            // Scrolling is off while rows are rebuilt; it is turned back on after the loop, and
            // timer1 then toggles tlpMain once more.
            tlpItem.AutoScroll = false;
            tlpMain.AutoScroll = false;
            this.ClearItemView();

            this.questionItemViews = new List<QuestionItemViewBase>();

            // With no items, questionItemViews is left as an empty list rather than null.
            if (this.question.Items == null)
            {
                return;
            }

            // One row per item; each child is placed in its own row by index.
            this.tlpItem.RowCount = (this.question.Items.Count());

            int index = 0;
            foreach (var item in this.question.Items)
            {
                QuestionItemViewBase childView = QuestionItemViewFactory.GetInstance(item.Type);
                if (childView == null)
                {
                    // Binding stops at the first unsupported type: views already added stay in
                    // place, scrolling stays off and the timer is not started.
                    MessageBox.Show("尚未配置" + item.Type.ToString() + "考题呈现方式");
                    return;
                }

                childView.Margin = new Padding(0, 5, 0, 0);
                childView.Dock = DockStyle.Fill;
                childView.Size = new System.Drawing.Size(1, 1);
                childView.AutoSize = true;
                // These lambdas read this view's delegates when they are called, so handlers
                // assigned after binding still receive the child's requests.
                childView.ShowProgressBar = o => ShowProgressBar?.Invoke(o);
                childView.HideProgressBar = o => HideProgressBar?.Invoke(o);
                childView.BindContent(item, this.IsShowResultView);

                this.tlpItem.Controls.Add(childView, 0, index++);
                questionItemViews.Add(childView);
            }

            tlpItem.AutoScroll = true;
            tlpMain.AutoScroll = true;
            // Starts a single tick 10 ms later, which re-applies tlpMain's AutoScroll after the
            // children have been added.
            timer1.Enabled = true;
            this.InitVideo();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so it fires only once; switching AutoScroll off and on
            // makes the panel take up its scroll state again.
            timer1.Enabled = false;
            tlpMain.AutoScroll = false;
            tlpMain.AutoScroll = true;
        }

        /// <summary>
        /// Only the first item is considered, and it must be a recording type. It is cast to
        /// OralQuestionVo, which throws if a recording-type item is not that class.
        /// </summary>
        public void SaveRecordingAnswer(string path)
        {

            if (this.question == null)
            {
                return;
            }

            if (question.Items == null || question.Items.Count() <= 0)
            {
                return;
            }
            var item = question.Items.First();
            if (item.Type.IsRecording())
            {

                this.question.IsAnswered = true;
                ((OralQuestionVo)item).UserAnswerPath = path;

                QueueAnswer answer = new QueueAnswer()
                {
                    Id = item.Id,
                    ParentId = this.question.ID,
                    QuestionType = item.Type,
                    No = item.Number,
                    Total = item.Score,
                    UserAnswer = path
                };
                // Without a controller, the path and IsAnswered are still updated on the objects,
                // but nothing is queued.
                this.PaperController?.SaveAnswer(answer);
            }
            else
            {
                MessageBox.Show("不是录音题不能保存答案");
            }
        }

        /// <summary>
        /// 保存当前题目答案到PaperController（试卷控制器）。
        /// </summary>
        public void SaveAnswer(bool submit = true)
        {
            // Each guard returns silently. Recording questions are skipped here because
            // SaveRecordingAnswer saves them.
            if (this.question == null)
            {
                return;
            }
            if (question.Items == null || question.Items.Count() <= 0)
            {
                return;
            }
            if (this.questionItemViews == null)
            {
                return;
            }
            if (this.PaperController == null)
            {
                return;
            }
            if (this.question.Items.First().Type.IsRecording())
            {
                return;
            }

            // With submit false, IsAnswered is left unchanged and the answers go to
            // SaveUnSubmitAnswer instead.
            if (submit)
            {
                //多小题的情况下，只要保存其中一个就算此题做过了
                this.question.IsAnswered = true;
            }

            // Becomes Guid.Empty in the record when TaskInfo or its TaskLogID is null.
            Guid? logId = PaperController.Configuration.TaskInfo?.TaskLogID;

            foreach (var item in questionItemViews)
            {
                if (item.CurrentContent is QuestionItemVoBase)
                {
                    QuestionItemVoBase vo = (QuestionItemVoBase)item.CurrentContent;
                    object answer = item.GetAnswer();

                    QueueAnswer queueAnswer = new QueueAnswer()
                    {
                        Id = vo.Id,
                        ParentId = this.question.ID,
                        QuestionType = vo.Type,
                        No = vo.Number,
                        Total = vo.Score,
                        UserAnswer = answer,
                        LogId = logId.HasValue ? logId.Value : Guid.Empty
                    };
                    if (submit)
                    {
                        this.PaperController.SaveAnswer(queueAnswer);
                    }
                    else
                    {
                        this.PaperController.SaveUnSubmitAnswer(queueAnswer);
                    }
                }
                else
                {
                    // Items handled before this one in the loop have already been passed to the
                    // controller when this exception is thrown.
                    throw new Exception("不支持的类型");
                }
            }
        }


        /// <summary>
        /// True from Play until the completion callback runs; btnPlay_Click uses it to choose
        /// between stopping and starting.
        /// </summary>
        bool isPlay = false;
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (isPlay)
            {
                // isPlay and the play icon are reset only in the completion callback passed to
                // Play below.
                SingletonPlayer.Instance.Stop();
            }
            else
            {
                string fileName = this.question?.AudioPath;
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }

                // A missing path or file returns before the icon changes, so the button stays in
                // its play state.
                FileCache file = this.PaperController?.Configuration.TaskInfo?.ReadFile(fileName);
                if (file == null)
                {
                    return;
                }
                this.btnPlay.ForeImage = Resources.stop;

                // Declared before the call so the completion lambda can capture it and pass the
                // same player to HideProgressBar.
                IFixedTime player = null;
                player = SingletonPlayer.Instance.Play(file, () =>
                {
                    this.isPlay = false;
                    // The icon and the progress bar are updated through App.PostContext rather
                    // than directly inside the callback.
                    App.PostContext(() =>
                    {
                        this.btnPlay.ForeImage = Resources.play;
                        this.HideProgressBar?.Invoke(player);
                    });
                });
                isPlay = true;
                this.ShowProgressBar?.Invoke(player);
            }
        }
    }
}

/*
 * Renders a question-and-answer item in one of two ways. For an AnswerQuestionVo it shows a
 * multiline box filled from the item, or else from the answer saved in the current task; the box
 * is read-only in the result view, where the reference lines are listed below. Any other content
 * is treated as an OralQuestionVo. Outside the result view it shows only a prompt, because the
 * recording is made by the paper's steps. In the result view it offers a play button for an
 * existing recording, plus the reference text. GetAnswer returns either the trimmed text or the
 * recording path.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 问答题视图。书面问答（AnswerQuestionVo）在输入框中作答；口头问答、朗读（OralQuestionVo）
    /// 的录音由试卷步骤完成，结果视图可回放自己的录音。
    /// </summary>
    public class SimpleQralQuestionView : QuestionItemViewBase
    {
        private TextBox txtAnswer;
        private string recordPath;
        private bool isPlay;

        protected override void Render()
        {
            base.Render();
            this.panel1.Controls.Clear();
            // The saved answer may be null when there is no task or no answer for this item id.
            var saved = ExamManager.Instance.CurrentTaskInfo?.GetAnswer(((QuestionItemVoBase)this.CurrentContent).Id)?.ToString();

            var answerVo = this.CurrentContent as AnswerQuestionVo;
            if (answerVo != null)
            {
                this.txtAnswer = new TextBox()
                {
                    Multiline = true,
                    ScrollBars = ScrollBars.Vertical,
                    Size = new System.Drawing.Size(600, 120),
                    ReadOnly = this.IsShowResultView,
                    Text = answerVo.UserAnswer ?? saved ?? ""
                };
                this.panel1.Controls.Add(this.txtAnswer);
                if (this.IsShowResultView && answerVo.ReferenceAnswer != null)
                {
                    // Reference answers are joined with line breaks, one per line, in the
                    // read-only result.
                    AddLabel("参考答案：" + string.Join("\r\n", answerVo.ReferenceAnswer));
                }
                return;
            }

            // Content that is neither an AnswerQuestionVo nor an OralQuestionVo makes this cast
            // throw InvalidCastException.
            var oralVo = (OralQuestionVo)this.CurrentContent;
            if (!this.IsShowResultView)
            {
                AddLabel("请在提示音后开始录音作答");
                return;
            }
            // File.Exists returns false for a null or missing path, so no play button appears
            // without a recording.
            this.recordPath = oralVo.UserAnswerPath ?? saved;
            if (File.Exists(this.recordPath))
            {
                var btnPlay = new DravofenButton()
                {
                    Style = DravofenButtonStyle.Icon,
                    ForeImage = Resources.play2,
                    ForeImageSize = new System.Drawing.Size(30, 30),
                    Size = new System.Drawing.Size(110, 36),
                    Text = "我的回答",
                    MainColor = System.Drawing.Color.White
                };
                btnPlay.Click += BtnPlay_Click;
                this.panel1.Controls.Add(btnPlay);
            }
            if (!string.IsNullOrEmpty(oralVo.ReferenceAnswer))
            {
                AddLabel("参考答案：" + oralVo.ReferenceAnswer);
            }
        }

        private void AddLabel(string text)
        {
            this.panel1.Controls.Add(new Label()
            {
                AutoSize = true,
                MaximumSize = new System.Drawing.Size(750, 0),
                ForeColor = System.Drawing.Color.FromArgb(64, 64, 64),
                Margin = new Padding(3, 5, 3, 5),
                Text = text
            });
        }

        private void BtnPlay_Click(object sender, EventArgs e)
        {
            // A click while isPlay is set stops playback instead of starting a second one.
            if (this.isPlay)
            {
                SingletonPlayer.Instance.Stop();
                return;
            }
            // The completion lambda captures the variable player itself, so it hands the instance
            // that Play returned to HideProgressBar.
            IFixedTime player = null;
            player = SingletonPlayer.Instance.Play(this.recordPath, () =>
            {
                this.isPlay = false;
                // The completion callback resets isPlay so the next click plays again; hiding the
                // progress bar goes through App.PostContext.
                App.PostContext(() => this.HideProgressBar?.Invoke(player));
            });
            this.isPlay = true;
            this.ShowProgressBar?.Invoke(player);
        }

        /// <summary>
        /// 书面问答为输入的文字，口头问答为录音文件路径
        /// </summary>
        public override object GetAnswer()
        {
            var answerVo = this.CurrentContent as AnswerQuestionVo;
            if (answerVo != null)
            {
                // txtAnswer exists only after Render has run for an AnswerQuestionVo; the trimmed
                // text is also written back to the item.
                answerVo.UserAnswer = this.txtAnswer.Text.Trim();
                return answerVo.UserAnswer;
            }
            // For oral items the path is read from the item, since recording happens outside this
            // view.
            return ((OralQuestionVo)this.CurrentContent).UserAnswerPath;
        }
    }
}

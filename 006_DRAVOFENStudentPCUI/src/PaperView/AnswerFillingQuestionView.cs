/*
 * Shows a fill-in question as one underlined input box, plus its numbered reference answers when
 * the result view is on. Render takes the bound AnswerQuestionVo from CurrentContent and fills the
 * box from the saved answer. GetAnswer reads the box back into the vo, so Render must run before
 * GetAnswer.
 */
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;
using System;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 主观填空题视图， 包含答案（暂时显示答案在填空题的下面）
    /// </summary>
    public partial class AnswerFillingQuestionView : QuestionItemViewBase
    {
        AnswerQuestionVo vo;

        public AnswerFillingQuestionView()
        {
            InitializeComponent();

            // Drops the sample boxes from the designer so that Render's box is the only input.
            this.flpInput.Controls.Clear();
        }
        protected override void Render()
        {
            base.Render();

            if (!IsShowResultView)
            {
                this.tlpContent.Controls.Remove(this.lblAnswer);

                this.tlpContent.RowCount = 2;
            }

            // Throws if CurrentContent is not an AnswerQuestionVo.
            vo = (AnswerQuestionVo)this.CurrentContent;

            var  number = this.vo.Number ;
            UcUnderlineTextBox uplno1 = new UcUnderlineTextBox();
            uplno1.Number = number;
            flpInput.Controls.Add(uplno1);
            uplno1.Value = vo.UserAnswer = GetUserAnswer();

            if (this.IsShowResultView)
            {
                // In the result view the answer stays visible but cannot be edited.
                SetControlEnabled(flpInput, false);

                // Reference answers are numbered on from the question number: with Number 3 and
                // two answers, the labels read "3.a" and "4.b".
                int resultNumber = number;

                foreach (var item in vo.ReferenceAnswer)
                {
                    var lbl = new System.Windows.Forms.Label()
                    {
                        Margin = new System.Windows.Forms.Padding(0, 5, 0, 0),

                        AutoSize = true,
                        Font = new System.Drawing.Font("微软雅黑", 12F),
                        Text = (resultNumber++) + "." + item,
                    };

                    this.flpAnswer.Controls.Add(lbl);
                }

            }
            else //不显示结果
            {
                this.tlpContent.Controls.Remove(this.flpAnswer);

                this.tlpContent.RowCount = 3;

            }

        }

        /// <summary>
        /// 从考试控制器中获取当前的作答（换题后答案按保存） 
        /// </summary>
        /// <returns></returns>
        string GetUserAnswer()
        {
            // A non-empty vo.UserAnswer wins, so an answer typed before switching questions is
            // kept.
            if (string.IsNullOrEmpty(this.vo.UserAnswer))
            {
                var answer = ExamManager.Instance.CurrentTaskInfo.GetAnswer(this.vo.Id);

                this.vo.UserAnswer = ((answer == null) ? null : answer.ToString());
            }

            return this.vo.UserAnswer;
        }

        public override object GetAnswer()
        {
            if (this.vo == null)
            {
                throw new Exception("尚未绑定");
            }

            string value = "";
            // Value ends as the last box's trimmed text, or "" when there are no boxes.
            foreach (var item in flpInput.Controls)
            {
                value = (item as UcUnderlineTextBox).Value.Trim();
            }

            // Stored back on the vo so the next Render shows this answer.
            vo.UserAnswer = value;
            return vo.UserAnswer;
        }
    }
}

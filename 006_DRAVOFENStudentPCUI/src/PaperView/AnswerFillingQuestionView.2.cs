/*
 * Renders one fill-in answer question. Render reads the bound AnswerQuestionVo from CurrentContent
 * and adds a single underline box, numbered with the question number and prefilled with the stored
 * answer. In result view it also disables input and lists the reference answers. GetAnswer later
 * reads the typed text back into the same vo, so Render must run before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.UserControls;
using System.Drawing;
using DRAVOFEN.UI;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Core.Model;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.UI.PaperView {
    public partial class AnswerFillingQuestionView : QuestionItemViewBase {

        /// <summary>
        /// Assigned in Render and null until then, which GetAnswer rejects with an exception.
        /// </summary>
        private AnswerQuestionVo vo;

        public AnswerFillingQuestionView() {
            this.InitializeComponent();
            // Drops the three designer placeholder boxes so the box added in Render is the only
            // input.
            this.flpInput.Controls.Clear();
        }

        protected override void Render() {
            base.Render();
            if (!this.IsShowResultView) {
                this.tlpContent.Controls.Remove(this.lblAnswer);
                this.tlpContent.RowCount = 2;
            }

            vo = (AnswerQuestionVo)this.CurrentContent;
            int number = vo.Number;
            UcUnderlineTextBox ucUnderLineTextBox = new UcUnderlineTextBox();
            ucUnderLineTextBox.Number = number;
            flpInput.Controls.Add(ucUnderLineTextBox);

            // Writes the fetched answer into both the vo and the box; vo must already be assigned
            // above because GetUserAnswer reads it.
            ucUnderLineTextBox.Value = vo.UserAnswer = GetUserAnswer();

            if (IsShowResultView) {
                //显示正确答案
                SetControlEnabled(flpInput, false);
                
                int num = number;

                foreach(string str in vo.ReferenceAnswer){
                    Label lblAnswerTemp = new Label();
                    lblAnswerTemp.Margin = new Padding(0, 5, 0, 0);
                    lblAnswerTemp.AutoSize = true;
                    lblAnswerTemp.Font = new Font("微软雅黑", 12F);
                    // Post-increment numbers the answers from the question number on: with Number
                    // 3 and answers a and b, the labels read 3.a and 4.b.
                    lblAnswerTemp.Text = num++ + "." + str;
                    this.flpAnswer.Controls.Add(lblAnswerTemp);
                }                
            }
            else {
                this.tlpContent.Controls.Remove(flpAnswer);
                this.tlpContent.RowCount = 3;
            }
        }

        /// <summary>
        /// 获取用户答案
        /// </summary>
        /// <returns></returns>
        private string GetUserAnswer() {
            // An answer already held in the vo is kept; only an empty one is looked up from the
            // paper controller by question id, and an answer that is not found stays null.
            if (string.IsNullOrEmpty(vo.UserAnswer)) {
                object answer = SingletonClass<ExamManager>.Instance.CurrentTaskInfo.PaperController.GetAnswer(vo.Id);
                vo.UserAnswer = answer != null ? answer.ToString() : null;
            }
            return vo.UserAnswer;
        }

        /// <summary>
        /// 获取用户答案
        /// </summary>
        /// <returns></returns>
        public override object GetAnswer() {
            if (vo == null)throw new Exception("尚未绑定");
            

            string answer = "";
            // Each pass overwrites answer, so the trimmed text of the last box is returned; with
            // no boxes the result is an empty string.
            foreach (Control ctrl in this.flpInput.Controls) {
                answer = (ctrl as UcUnderlineTextBox).Value.Trim();
            }
            vo.UserAnswer = answer;

            return vo.UserAnswer;
        }

        
    }
}

/*
 * Renders a fill-in-the-blank item as one underlined input box per blank, numbered from the item's
 * own number. Answers come first from the item's UserAnswer, then from the answer saved in the
 * current task. In the result view the boxes are disabled and the reference answers are listed,
 * joined by "；". GetAnswer reads the boxes back in order, stores them on the item, and returns
 * them as a JSON string array.
 */
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 填空题视图：每空一个输入框，作答为各空内容的 JSON 数组
    /// </summary>
    public class BlankFillingQuestionView : QuestionItemViewBase
    {
        private BlankFillingQuestionVo vo;

        protected override void Render()
        {
            base.Render();
            this.vo = (BlankFillingQuestionVo)this.CurrentContent;
            this.panel1.Controls.Clear();
            // The saved answer is loaded only when the item holds none, so answers already kept on
            // the item win on a re-render.
            if (this.vo.UserAnswer == null)
            {
                this.vo.UserAnswer = GetSavedAnswer();
            }

            var flpInput = new FlowLayoutPanel() { AutoSize = true, Margin = new Padding(0, 0, 0, 10) };
            // Box i gets number vo.Number + i; for example, Number 5 with Count 3 gives 5, 6 and
            // 7. ElementAtOrDefault leaves extra boxes empty when fewer answers were saved than
            // there are blanks.
            for (int i = 0; i < this.vo.Count; i++)
            {
                flpInput.Controls.Add(new UcUnderlineTextBox()
                {
                    Number = this.vo.Number + i,
                    Value = this.vo.UserAnswer?.ElementAtOrDefault(i) ?? "",
                    Margin = new Padding(5),
                    Enabled = !this.IsShowResultView
                });
            }
            this.panel1.Controls.Add(flpInput);

            if (this.IsShowResultView && this.vo.ReferenceAnswer != null)
            {
                this.panel1.Controls.Add(new Label()
                {
                    AutoSize = true,
                    ForeColor = DRAVOFENSkinConfig.CorrectForeColor,
                    Text = "参考答案：" + string.Join("；", this.vo.ReferenceAnswer)
                });
            }
        }

        private string[] GetSavedAnswer()
        {
            var answer = ExamManager.Instance.CurrentTaskInfo?.GetAnswer(this.vo.Id)?.ToString();
            if (string.IsNullOrEmpty(answer))
            {
                return null;
            }
            // Text starting with "[" is parsed as a JSON array; any other non-empty text becomes a
            // one-element answer, so "apple" yields ["apple"].
            return answer.StartsWith("[") ? JsonConvert.DeserializeObject<string[]>(answer) : new[] { answer };
        }

        /// <summary>
        /// 各空内容的 JSON 数组；一空未填时为 null
        /// </summary>
        public override object GetAnswer()
        {
            // Returns null when Render has not built the input panel.
            var flpInput = this.panel1.Controls.OfType<FlowLayoutPanel>().FirstOrDefault();
            if (flpInput == null)
            {
                return null;
            }
            this.vo.UserAnswer = flpInput.Controls.OfType<UcUnderlineTextBox>().Select(p => p.Value.Trim()).ToArray();
            // Null is returned only when every blank is empty; a partly filled item is still
            // serialized, with "" in its unfilled places.
            if (this.vo.UserAnswer.All(string.IsNullOrEmpty))
            {
                return null;
            }
            return JsonConvert.SerializeObject(this.vo.UserAnswer);
        }
    }
}

/*
 * Renders a choice item as one radio button per option. For picture questions, an option whose
 * image resolves is shown through a UcChoiceWordPicture and uses that control's radio button.
 * Because the buttons sit in different parents, WinForms does not group them;
 * Option_CheckedChanged unchecks the others itself. The answer saved in the current task
 * preselects one option. In the result view clicks no longer change the selection, and colours
 * mark the reference option and a wrong pick. GetAnswer returns the zero-based position of the
 * checked button.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 选择题视图：每个选项一行（选图题为图片），作答为所选选项的序号（从 0 开始）
    /// </summary>
    public class ChoiceQuestionView : QuestionItemViewBase
    {
        private ChoiceQuestionVo vo;
        private List<RadioButton> options = new List<RadioButton>();

        protected override void Render()
        {
            base.Render();
            this.vo = (ChoiceQuestionVo)this.CurrentContent;
            this.panel1.Controls.Clear();
            // The list is cleared with the panel so a re-render does not keep buttons from the
            // previous render.
            this.options.Clear();

            int selected = GetSavedIndex();
            int index = 0;
            foreach (var option in this.vo.Options ?? Enumerable.Empty<string>())
            {
                RadioButton rdo;
                // A non-picture item, or a picture option with no image, falls back to a lettered
                // text button.
                var image = this.vo is ChoicePictureQuestionVo ? GetTaskImage(option) : null;
                if (image != null)
                {
                    var picture = new UcChoiceWordPicture() { Image = image, Index = index + 1 };
                    rdo = picture.rdo;
                    this.panel1.Controls.Add(picture);
                }
                else
                {
                    rdo = new RadioButton()
                    {
                        AutoSize = true,
                        Margin = new Padding(3, 5, 3, 5),
                        Text = (char)('A' + index) + ". " + option
                    };
                    this.panel1.Controls.Add(rdo);
                }
                // Checked is set before the handler is attached, so setup raises no exclusion. A
                // saved index of -1 checks nothing.
                rdo.Checked = index == selected;
                // The options do not share one parent, so they exclude each other here.
                rdo.CheckedChanged += Option_CheckedChanged;
                if (this.IsShowResultView)
                {
                    // With AutoCheck off, clicking a button in the result view leaves its state
                    // unchanged.
                    rdo.AutoCheck = false;
                    if (index == this.vo.ReferenceAnswer)
                    {
                        // When the pick matches the reference, only the correct colour applies,
                        // because the else branch is skipped.
                        rdo.ForeColor = DRAVOFENSkinConfig.CorrectForeColor;
                    }
                    else if (index == selected)
                    {
                        rdo.ForeColor = DRAVOFENSkinConfig.ErrorForeColor;
                    }
                }
                this.options.Add(rdo);
                index++;
            }
        }

        private void Option_CheckedChanged(object sender, System.EventArgs e)
        {
            // Uncheck events are ignored, which also stops the handler re-entering when it
            // unchecks the other buttons below.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            foreach (var rdo in this.options)
            {
                if (rdo != sender)
                {
                    rdo.Checked = false;
                }
            }
        }

        /// <summary>
        /// The answer saved earlier for this item, or -1 when there is none.
        /// </summary>
        private int GetSavedIndex()
        {
            var answer = ExamManager.Instance.CurrentTaskInfo?.GetAnswer(this.vo.Id);
            int index;
            // A missing or non-numeric saved value gives -1.
            return answer != null && int.TryParse(answer.ToString(), out index) ? index : -1;
        }

        /// <summary>
        /// 所选选项的序号；未选时为 null
        /// </summary>
        public override object GetAnswer()
        {
            // Buttons were added in option order, so the list position equals the option index.
            int index = this.options.FindIndex(p => p.Checked);
            if (index < 0)
            {
                return null;
            }
            this.vo.SelectedIndex = index;
            return index;
        }
    }
}

/*
 * Base view for one question item that fills in the title, the attached pictures and, in result
 * mode, a colour-coded score line from the question's data. Derived views can override GetAnswer.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class QuestionItemViewBase : QuestionViewBase
    {
        protected override void Render()
        {
            base.Render();
            // CurrentContent must be a QuestionItemVoBase, or this cast throws.
            QuestionItemVoBase question = (QuestionItemVoBase)this.CurrentContent;
            this.lblTitle.Text = question.Title;
            // An empty title hides its label.
            if (string.IsNullOrEmpty(lblTitle.Text))
            {
                lblTitle.Visible = false;
            }
            TryAddPictureBox(_flpPic, question.ImgPath, null);
            AddPictureBox(_flpPic, question.ImgPathArr);
            if (IsShowResultView)
            {
                // The "0.##" format drops trailing zeros, so a score of 1.50 out of 3 reads
                // "本题得分：1.5分/3分".
                lblScore.Text = "本题得分：" + question.UserScore.ToString("0.##") + "分/" + question.Score.ToString("0.##") +
                                "分";
                Color clr;
                // A zero score takes the error colour, a score at or above the full mark takes the
                // correct colour, and a partial score, such as 0.75 of 1.5, takes the warning
                // colour.
                if (question.UserScore == decimal.Zero)
                {
                    clr = DRAVOFENSkinConfig.ErrorForeColor;
                }
                else
                {
                    if (question.UserScore >= question.Score)
                    {
                        clr = DRAVOFENSkinConfig.CorrectForeColor;
                    }
                    else
                    {
                        clr = DRAVOFENSkinConfig.WarnForeColor;
                    }
                }
                lblScore.ForeColor = clr;
            }
            else
            {
                // Outside result mode, the score label is taken out of the table and the table
                // shrinks to the title and picture rows.
                _tlpMain.Controls.Remove(lblScore);
                _tlpMain.RowCount = 2;
            }
        }

        public QuestionItemViewBase()
        {
            InitializeComponent();
            if (!DesignMode)
            {
                // Removes the placeholder picture box that the designer puts in the picture panel,
                // so only pictures added by Render appear.
                _flpPic.Controls.Clear();
            }
        }

        /// <summary>
        /// Virtual so that derived views can return their own answer; this base returns null.
        /// </summary>
        public virtual object GetAnswer()
        {
            return null;
        }
    }
}

/*
 * Builds an answer card that lists, for each question group, a numbered button for every item of
 * every question, marked as answered or not, and counts the answered and unanswered items. The
 * data comes from the paper controller of ExamManager's current task. Clicking a number looks up
 * that item's progress index, stores it in SelectedStep and closes the card with Cancel.
 */
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 试卷答题卡：按大题列出各小题的作答情况。交卷返回 OK，继续答题返回 Cancel；
    /// 点题号也返回 Cancel，并给出该题的步骤号 SelectedStep。
    /// </summary>
    public class frmPaperCard : AnswerCardForm
    {
        /// <summary>
        /// 所点题号所在的步骤号，未点题号为 -1
        /// </summary>
        public int SelectedStep { get; private set; } = -1;

        public frmPaperCard() : base("交 卷", "继续答题", DialogResult.OK)
        {
            var controller = ExamManager.Instance.CurrentTaskInfo?.PaperController;
            // With no current task, no controller or no groups, the card stays empty and the count
            // label keeps its designer text.
            if (controller?.QuestionGroup == null)
            {
                return;
            }
            int total = 0, answered = 0;
            foreach (var group in controller.QuestionGroup)
            {
                var title = new Label() { AutoSize = true, Margin = new Padding(3, 10, 3, 5), Text = group.Title };
                this.flpCard.Controls.Add(title);
                // The break after the title puts the group's numbers on a new line below it.
                this.flpCard.SetFlowBreak(title, true);
                Control last = title;
                foreach (var item in group.Questions.Where(p => p.Items != null).SelectMany(p => p.Items))
                {
                    bool isAnswered = controller.IsAsnwered(item.Id);
                    var number = AddNumber(item.Number.ToString(), isAnswered);
                    // Each foreach pass gets its own item variable, so each handler looks up the
                    // progress index of its own item.
                    number.ButtonClickHanlder += (s, e) =>
                    {
                        this.SelectedStep = controller.GetProgressIndex(item.Id);
                        this.DialogResult = DialogResult.Cancel;
                    };
                    last = number;
                    total++;
                    if (isAnswered)
                    {
                        answered++;
                    }
                }
                // Ends the group's row so the next title starts on a new line; a group with no
                // items sets the break on its title again.
                this.flpCard.SetFlowBreak(last, true);
            }
            // For example, 12 items with 9 answered reads "已答 9 题，未答 3 题".
            this.lbCount.Text = string.Format("已答 {0} 题，未答 {1} 题", answered, total - answered);
        }
    }
}

/*
 * Fills an answer card from a ReadPaperInfo with one numbered button per item, marked when
 * ExamReadManager has an answer for the item's Id, and a completed/total count. Clicking a number
 * stores it and closes with OK.
 */
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 朗读答题卡：每项一个序号，已录音的高亮。点序号返回 OK 与 SelectedIndex（从 1 起），
    /// 提交返回 Yes，继续练习返回 Cancel。
    /// </summary>
    public class dlgReadCard : AnswerCardForm
    {
        /// <summary>
        /// 所选的项（从 1 起）
        /// </summary>
        public int SelectedIndex { get; private set; }

        public dlgReadCard(ReadPaperInfo info) : base("提 交", "继续练习", DialogResult.Yes)
        {
            var items = info?.Items ?? new ReadContent[0];
            int done = 0;
            for (int i = 0; i < items.Length; i++)
            {
                bool isDone = ExamReadManager.Instance.GetUserAnswer(items[i].Id) != null;
                if (isDone)
                {
                    done++;
                }
                // A local made on each loop pass, so every handler keeps its own number; for
                // example, the third button sets SelectedIndex to 3.
                int index = i + 1;
                AddNumber(index.ToString(), isDone).ButtonClickHanlder += (s, e) =>
                {
                    this.SelectedIndex = index;
                    this.DialogResult = DialogResult.OK;
                };
            }
            this.lbCount.Text = string.Format("已完成 {0}/{1}", done, items.Length);
        }
    }
}

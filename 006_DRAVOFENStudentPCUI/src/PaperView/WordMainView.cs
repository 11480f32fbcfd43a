/*
 * Host view for word practice. OnActive loads the word data for the current task log and calls
 * BindContent. BindContent disposes the previous child view and asks QuestionItemViewFactory for a
 * new one matching the current word's type. It hands BindContent to that child as BindAction, then
 * updates the title and the buttons. Next and Last both go through the child's LeaveControl before
 * the child moves on. Deactivating stops playback and recording and disposes the child.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 单词练习：按 ExamWordManager 的当前单词与环节（跟读、选图、选义、拼写）呈现对应视图，
    /// 上一个 / 下一个在单词与环节间移动，最后一个之后交卷。
    /// </summary>
    public partial class WordMainView : View2
    {
        /// <summary>
        /// The one child view on show; null when none is bound.
        /// </summary>
        private WordTextViewBase questionView;
        private string taskName = "";

        public WordMainView()
        {
            InitializeComponent();
        }

        protected override void OnActive()
        {
            base.OnActive();
            this.taskName = SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.Name;
            // The groups and the word to go on with come from the server for the current attempt,
            // however it was opened (homework card, homework details, practice).
            SingletonClass<ExamWordManager>.Instance.InitWordData(SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.TaskLogID ?? Guid.Empty);
            BindContent();
        }

        protected override void OnDeactivating(CancelEventArgs e)
        {
            base.OnDeactivating(e);
            // Stopping first means no playback or recording runs on after the child is disposed.
            SingletonClass<SingletonPlayer>.Instance.Stop();
            SingletonClass<SingletonRecorder>.Instance.Stop();
            ClearView();
        }

        private void ClearView()
        {
            // Nothing to do when no child is shown, so repeated calls are harmless.
            if (this.questionView == null)
            {
                return;
            }
            this.pnlContent.Controls.Remove(this.questionView);
            this.questionView.Dispose();
            this.questionView = null;
        }

        private void BindContent()
        {
            ClearView();
            var manager = SingletonClass<ExamWordManager>.Instance;
            var word = manager.CurWord;
            this.lbTitle.Text = this.taskName;
            // With no current word, the title shows just the task name and the content area stays
            // empty.
            if (word == null)
            {
                return;
            }
            var view = QuestionItemViewFactory.GetInstance(word.Type);
            if (view == null)
            {
                // An unconfigured type shows a tip and leaves the content area empty.
                TipDialog.Show("尚未配置" + word.Type.ToDescr() + "题型");
                return;
            }
            view.Dock = DockStyle.Fill;
            // The child can call this to rebuild the host for whatever word is current after it
            // moves.
            view.BindAction = BindContent;
            view.BindContent(word, false);
            this.pnlContent.Controls.Add(view);
            this.questionView = view;

            int index = manager.CurWordInfo.WordIndex;
            int total = manager.CurGroupWords.Count;
            // For example, index 2 of 10 gives "name - stage(3/10)".
            this.lbTitle.Text = string.Format("{0} - {1}({2}/{3})", this.taskName, word.Type.ToDescr(), index + 1, total);
            // Disabled only on the first word of the Listen stage, where there is nothing before
            // it.
            this.btnLast.Enabled = !(word.Type == TopicContentType.Listen && index == 0);
            // The last word of the DictationSpelling stage turns the button into submit.
            this.btnNext.Text = word.Type == TopicContentType.DictationSpelling && index == total - 1 ? "交 卷" : "下一个 >";
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            var view = this.questionView;
            if (view == null)
            {
                return;
            }
            // Stays off while the answer is saved and shown, so one click moves one word.
            this.btnNext.Enabled = false;
            // The button is re-enabled only after LeaveControl runs the callback and Next_Click
            // returns.
            view.LeaveControl(() =>
            {
                view.Next_Click();
                this.btnNext.Enabled = true;
            });
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            var view = this.questionView;
            view?.LeaveControl(() => view.Last_Click());
        }
    }
}

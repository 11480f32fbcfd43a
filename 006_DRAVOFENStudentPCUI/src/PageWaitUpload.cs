/*
 * Shows upload progress for the current task's answer package and ends the task once the submitted
 * count reaches the total. OnActive takes the task's AnswerSubmitter, subscribes to its Error
 * event and starts the 500 ms timer. Each tick shows "submitted/total". OnDeactivating stops the
 * timer, unsubscribes and drops both references.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI {
    public partial class PageWaitUpload : TaskPageMessageBase {
        public PageWaitUpload() {
            InitializeComponent();
        }

        private TaskInfo currentTaskInfo;
        private AnswerSubmitter answerSubmitter;

        protected override void OnActive() {
            base.OnActive();
            pageMessage.Msg2 = "";
            // The log id is replaced only when a task is present; with no task, the id from an
            // earlier activation stays.
            currentTaskInfo = ExamManager.Instance.CurrentTaskInfo;
            if (currentTaskInfo != null) {
                taskLogId = currentTaskInfo.TaskLogID;
            }
            // If the task, controller or submitter is missing, this stays null, no handler is
            // attached and every tick returns early.
            answerSubmitter = currentTaskInfo?.PaperController?.AnswerSubmitter;
            if (answerSubmitter != null) {
                answerSubmitter.Error += AnswerSubmitter_Error;
            }
            timer.Start();
        }

        protected override void OnDeactivating(System.ComponentModel.CancelEventArgs e) {
            base.OnDeactivating(e);
            timer.Stop();
            if (answerSubmitter != null) {
                answerSubmitter.Error -= AnswerSubmitter_Error;
            }
            currentTaskInfo = null;
            answerSubmitter = null;
        }

        void AnswerSubmitter_Error(object sender, Core.AnswerSubmitErrorEventArgs e) {
            App.SafeInvokeSync(() => {
                // Abort and Ignore map directly; Retry and any other dialog result fall through to
                // Retry.
                switch (MessageBox.Show("上传答案失败：" + e.Exception.Message, "错误提示", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Warning)) {
                    case DialogResult.Abort:
                        e.Result = AnswerSubmitErrorResult.Abort;
                        break;
                    case DialogResult.Retry:
                    default:
                        e.Result = AnswerSubmitErrorResult.Retry;
                        break;
                    case DialogResult.Ignore:
                        e.Result = AnswerSubmitErrorResult.Ignore;
                        break;
                }
            });
        }
        private Guid taskLogId = Guid.Empty;


        protected override void OnDeactivated() {
            base.OnDeactivated();
            timer.Stop();
        }

        private void timer_Tick(object sender, EventArgs e) {
            if (!IsActive) {
                return;
            }

            if (answerSubmitter == null) {
                return;
            }
            int submitedCount = answerSubmitter.SubmitedCount;
            int totalCount = answerSubmitter.TotalCount;
            pageMessage.Msg2 = string.Format("{0}/{1}", submitedCount, totalCount);
            // At 3 of 5 the text reads "3/5" and polling goes on; at 5/5 the timer stops before
            // EndTask, so EndTask is called once. A total of 0 ends the task on the first tick.
            if (submitedCount >= totalCount) {
                timer.Stop();
                TaskController.Instance.EndTask(taskLogId);
            }
        }
    }
}

/*
 * Shows one exam question at a time and lets the student move through the paper and hand it in. On
 * activation it takes the current task's PaperController from ExamManager, registers itself as
 * that controller's renderer, subscribes to its item events and starts it on a worker task. On
 * deactivation it stops the controller, detaches those handlers and stops TaskDurationManager.
 * Controller events drive the screen: ItemStarting renders the step's QuestionVo, and ItemStarted
 * updates the "n/total" label and the back and next buttons. Submit opens the answer card, then
 * either finishes the paper and moves to the upload page or goes back to a step.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class WriteMainView : View2, IViewRenderer
    {
        /// <summary>
        /// Created by MainView_Load inside panelContent; OnActive and panelContent_Leave
        /// dereference it, so Load must have run before either.
        /// </summary>
        private QuestionDetailView questionView;
        private IStep currentStep;
        /// <summary>
        /// Assigned in OnActive from the current task and stays null when there is none;
        /// progressStop and OnDeactivated check for that case.
        /// </summary>
        private PaperController paperController;
        private TaskInfo currentTaskInfo;

        public WriteMainView()
        {
            InitializeComponent();
            // Double buffering limits flicker while question content inside panelContent is
            // redrawn.
            this.DoubleBuffered = true;
        }

        protected override void OnActive()
        {
            base.OnActive();
            this.currentTaskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            // With no current task nothing is bound or started, and pnlControlCon stays hidden as
            // set in the designer.
            if (this.currentTaskInfo == null) return;
            this.paperController = this.currentTaskInfo.PaperController;
            // Registering as ViewRenderer lets the controller call this view's IViewRenderer
            // members, such as RenderQuestion.
            this.paperController.ViewRenderer = this;
            this.questionView.PaperController = this.paperController;
      
            this.paperController.ItemStarting += this.PaperController_ItemStarting;
            this.paperController.ItemStarted += this.PaperController_ItemStarted;
            this.paperController.ItemStoped += this.PaperController_ItemStoped;
            // ItemFinished shares the ItemStoped handler, which does nothing.
            this.paperController.ItemFinished += this.PaperController_ItemStoped;
            this.paperController.LeafItemStarting += this.PaperController_LeafItemStarting;
            this.paperController.LeafItemStarted += this.PaperController_LeafItemStarted;
            this.paperController.LeafItemStoping += this.PaperController_LeafItemStoping;
            this.paperController.LeafItemFinishing += this.PaperController_LeafItemFinishing;

            this.pnlControlCon.Visible = true;

            // An index above zero means the task already stands past the first question, so that
            // step is set again before Start; index 0 skips this.
            if (this.paperController.CurrentStepIndex > 0)
            {
                this.paperController.SetStep(this.paperController.CurrentStepIndex);
            }

            // Start runs on a worker task so the screen stays responsive; the callback passed to
            // it hands in the paper through Submit, posted to the window's thread without waiting,
            // since the step that ends the paper still holds the steps' locks.
            Task.Factory.StartNew(() =>
            {
                this.paperController.Start(() =>
                {
                    App.SyncContext.Post(o => Submit(), null);
                });
            });

        }



        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // progressStop swallows any exception from Stop, so the handlers below are still
            // detached and the duration manager still stopped.
            this.progressStop();
            // The handlers that OnActive attached come off once the controller is stopped, so a
            // later activation attaches them once again.
            if (this.paperController != null)
            {
                this.paperController.ItemStarting -= this.PaperController_ItemStarting;
                this.paperController.ItemStarted -= this.PaperController_ItemStarted;
                this.paperController.ItemStoped -= this.PaperController_ItemStoped;
                this.paperController.ItemFinished -= this.PaperController_ItemStoped;
                this.paperController.LeafItemStarting -= this.PaperController_LeafItemStarting;
                this.paperController.LeafItemStarted -= this.PaperController_LeafItemStarted;
                this.paperController.LeafItemStoping -= this.PaperController_LeafItemStoping;
                this.paperController.LeafItemFinishing -= this.PaperController_LeafItemFinishing;
            }
            SingletonClass<TaskDurationManager>.Instance.Stop();
        }

        private void progressStop()
        {
            try
            {
                this.paperController?.Stop();
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// Builds a hidden child view that fills panelContent; the new() constraint is what allows
        /// new T(), and the caller decides when to show it.
        /// </summary>
        private T InitChildView<T>() where T: UserControl,new()
        {
            var ret = new T();
            ret.Dock = DockStyle.Fill;
            ret.AutoScroll = true;
            ret.AutoSize = true;
            ret.Visible = false;
            this.panelContent.Controls.Add(ret);
            return ret;
        }


        #region event hander

        private void MainView_Load(object sender, EventArgs e)
        {
            this.questionView = this.InitChildView<QuestionDetailView>();
        }

        private void PaperController_ItemStoped(object sender, EventArgs e)
        {

        }

        private void PaperController_ItemStarting(object sender, EventArgs e)
        {
            if (sender is SimpleStep)
            {
                var step = sender as SimpleStep;

                if (step.Content == null) return;

                // A Content that is not a QuestionVo reaches RenderQuestion as null through the as
                // cast.
                this.RenderQuestion(step.Content as QuestionVo);
                App.MainForm.HideWaiting();
            }
        }

        private void PaperController_ItemStarted(object sender, EventArgs e)
        {
            // The controller raises events from the worker task started in OnActive, so label and
            // button changes are posted to the UI thread.
            App.PostContext(() =>
            {
                // CurrentStepIndex is zero-based: index 0 of 5 gives "1/5" and disables the back
                // button; index 4 of 5 gives "5/5".
                var current = this.paperController.CurrentStepIndex + 1;
                this.lblTip.Text = string.Format("{0}/{1}", current, this.paperController.TotalCount);
                if (current == 1)
                {
                    this.btnLast.Enabled = false;
                }
                else
                {
                    this.btnLast.Enabled = true;
                }
                // On the last question the next button reads "交 卷", and clicking it calls Submit
                // instead of Next.
                if (!this.paperController.HasNextStep())
                {
                    this.btnNextProgress.Text = "交 卷";
                }
                else
                {
                    this.btnNextProgress.Text = "下一题";
                }
            });
        }

        private void PaperController_LeafItemStarting(object sender, EventArgs e)
        {
            // The direct cast throws if the sender does not implement IStep.
            this.currentStep = (IStep)sender;
        }

        private void PaperController_LeafItemStarted(object sender, EventArgs e)
        {

        }

        private void PaperController_LeafItemStoping(object sender, EventArgs e)
        {
        }

        private void PaperController_LeafItemFinishing(object sender, EventArgs e)
        {

        }
        #region 交卷

       


        private void Submit()
        {

            // Submit runs on the UI thread, either from a button or through the Post in OnActive,
            // so the modal card dialog has a proper owner thread.
            frmPaperCard card = new frmPaperCard();
            if (card.ShowDialog() == DialogResult.OK)
            {
                // All steps are finished before Stop ends the run, and only then is the upload
                // waiting page shown.
                this.paperController.FinishAll();
                this.paperController.Stop();
                App.ShowView<PageWaitUpload>(null);
            }
            else
            {
                // On cancel, the step of the question whose number was clicked on the card is set,
                // else the current step again so the exam resumes on the same question.
                this.paperController.SetStep(card.SelectedStep < 0 ? this.paperController.CurrentStepIndex : card.SelectedStep);
            }
        }

        #endregion
        /// <summary>
        /// Called both by the controller as IViewRenderer and by ItemStarting; binding is posted to
        /// the UI thread for the same reason as in ItemStarted.
        /// </summary>
        public void RenderQuestion(QuestionVo vo)
        {
            App.PostContext(() =>
            {
                this.questionView.BindContent(vo, false);
                this.questionView.Show();
            });
        }


        #endregion
        /// <summary>
        /// Its text shows "交 卷" on the last question, matching this branch to Submit.
        /// </summary>
        private void btnNextProgress_Click(object sender, EventArgs e)
        {
            if (this.paperController.HasNextStep())
            {
                this.paperController.Next();
            }
            else
            {
                Submit();
            }
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            // ItemStarted disables this button on the first question, so Prev is not reached from
            // there by this button.
            this.paperController.Prev();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Submit();
        }

        /// <summary>
        /// These renderer members are empty; this view displays only questions through
        /// RenderQuestion.
        /// </summary>
        public void RenderSimpleMessage(SimpleMessageVo vo)
        {

        }

        public void RenderQuestionDescr(SimpleMessageVo vo)
        {

        }

        public void RenderStep(IStep step)
        {

        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            // The card button reuses Submit, so the same dialog serves both to jump to a question
            // and to hand in.
            Submit();
        }

        private void panelContent_Leave(object sender, EventArgs e)
        {
            // When focus moves out of panelContent, for example to a bottom-bar button, the
            // current answer is saved before that control acts.
            this.questionView.SaveAnswer();
        }
    }
}

/*
 * Runs the paper-answering screen. It takes the current task's PaperController and acts as its
 * renderer, showing a message, a question description or a question in one of three child views
 * that share panelContent. On activation it subscribes to the controller's item and leaf-step
 * events and starts the controller. On deactivation it stops playback and steps and removes those
 * handlers. Between a leaf step's Starting event and its Stoping or Finishing event, currentStep
 * holds that step. Submit ends the paper either straight away or through the answer card,
 * depending on the task's IsSwitch flag.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class MainView : View2, IViewRenderer
    {
        /// <summary>
        /// MainView_Load creates these three views hidden, and the Render methods show one at a
        /// time.
        /// </summary>
        private SimpleMessageView simpleMessageView;
        private QuestionDescrView questionDescrView;
        private QuestionView questionView;
        /// <summary>
        /// The leaf step now running. LeafItemStarting sets it and StopLeaf clears it, so null
        /// means no leaf is active.
        /// </summary>
        private IStep currentStep;
        PaperController paperController;
        TaskInfo currentTaskInfo;
        /// <summary>
        /// It is created only once a controller is found, so it stays null when OnActive returns
        /// early, and OnDeactivated allows for that with ?.
        /// </summary>
        TaskLogger taskLogger;
        public MainView()
        {
            InitializeComponent();
        }

        protected override void OnActive()
        {
            base.OnActive();
            currentTaskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;

            // If either guard returns, no logger is made and nothing is subscribed or started, so
            // the view stays inert for this activation.
            if (currentTaskInfo == null)
            {
                return;
            }

            paperController = currentTaskInfo.PaperController;

            if (paperController == null)
            {
                return;
            }
            taskLogger = new TaskLogger(typeof(MainView));

            taskLogger.Info("active", "");
            paperController.ViewRenderer = this;

            // questionView only exists after MainView_Load has run, so activation depends on Load
            // having happened first.
            questionView.PaperController = paperController;

            // OnDeactivated removes each of these, so every activation needs a matching
            // deactivation or each handler would run twice per event.
            paperController.ItemStarting += new System.EventHandler(this.PaperController_ItemStarting);
            paperController.ItemStarted += new System.EventHandler(this.PaperController_ItemStarted);
            paperController.ItemFinished += new System.EventHandler(this.PaperController_ItemStoped);
            paperController.LeafItemStarting += new System.EventHandler(this.PaperController_LeafItemStarting);
            paperController.LeafItemStarted += new System.EventHandler(this.PaperController_LeafItemStarted);
            paperController.LeafItemStoping += new System.EventHandler(this.PaperController_LeafItemStoping);
            paperController.LeafItemFinishing += new System.EventHandler(this.PaperController_LeafItemFinishing);

            // Start runs on a worker thread so OnActive returns at once. Screen updates from that
            // flow go through App.PostContext, and Submit is handed in as the callback for when
            // the paper is done. A paper ends on its last step's timer thread, which still holds
            // the steps' locks, so Submit is posted to the window's thread without waiting there.
            // Its answer card built on that pool thread would leave it a Windows Forms context, and
            // a request's continuation run there later is posted to the window's thread while
            // that thread waits for the request.
            Task.Factory.StartNew(() =>
            {
                paperController.Start(() =>
                {
                    App.SyncContext.Post(o => Submit(), null);
                });
            });


            App.MainForm.GodKeyPress += new System.EventHandler(this.MainForm_GodKeyPress);

            // The answer-card button is shown only for IsSwitch tasks, which is also the only case
            // in which Submit opens the card.
            btnCard.Visible = currentTaskInfo.IsSwitch;
            pnlControlCon.Visible = false;
            // This sets the progress row (row 2) to 60 pixels and collapses the answered-status
            // row (row 3) to 0, so a new activation starts in progress mode.
            ShowConPanel(false);

            lbDuration.Visible = false;
        }

        private void PaperController_ItemStarting(object sender, EventArgs e)
        {
            // A question step shows its question before its first leaf step starts; message steps
            // render through their own views.
            if (sender is QuestionStep)
            {
                RenderQuestion((sender as QuestionStep).Content as QuestionVo);
            }
        }

        private void PaperController_ItemStarted(object sender, EventArgs e)
        {
            // A SimpleStep with an empty ID skips the answered check and the topic log.
            if (sender is SimpleStep && (sender as SimpleStep).ID == Guid.Empty)
            {
                return;
            }
            // This reads the question bound by RenderQuestion during ItemStarting. An answered
            // question has its step stopped rather than replayed.
            showCompleteTopic(questionView.QuestionId);
            printLog("ItemStarted", true);
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // After this reset, an answer-card cancel with no question rendered since activation
            // returns to step 0.
            curStepIndex = 0;
            // A new delegate for the same method and instance compares equal to the one attached,
            // so -= removes the handler that was added.
            App.MainForm.GodKeyPress -= new System.EventHandler(this.MainForm_GodKeyPress);
            StopProgress();
            // The handlers that OnActive attached come off once the steps are stopped, so a later
            // activation attaches them once again.
            if (paperController != null)
            {
                paperController.ItemStarting -= new System.EventHandler(this.PaperController_ItemStarting);
                paperController.ItemStarted -= new System.EventHandler(this.PaperController_ItemStarted);
                paperController.ItemFinished -= new System.EventHandler(this.PaperController_ItemStoped);
                paperController.LeafItemStarting -= new System.EventHandler(this.PaperController_LeafItemStarting);
                paperController.LeafItemStarted -= new System.EventHandler(this.PaperController_LeafItemStarted);
                paperController.LeafItemStoping -= new System.EventHandler(this.PaperController_LeafItemStoping);
                paperController.LeafItemFinishing -= new System.EventHandler(this.PaperController_LeafItemFinishing);
            }
            SingletonClass<TaskDurationManager>.Instance.Stop();
            taskLogger?.Info("deactive", $"hasNext:{paperController?.HasNextStep()}");
        }

        /// <summary>
        /// Shows or hides the normally hidden panel that holds the next-question, next-step and
        /// submit buttons.
        /// </summary>
        private void MainForm_GodKeyPress(object sender, EventArgs e)
        {
            pnlControlCon.Visible = !pnlControlCon.Visible;
        }

        /// <summary>
        /// The whole body is posted to the window's thread. It hides the progress bar, stops the
        /// controller's current step, stops the running leaf step, and stops the shared player
        /// unless it is already stopped.
        /// </summary>
        private void StopProgress() => App.PostContext(() =>
               {
                   ucProgressStatus.Visible = false;
                   paperController?.CurrentStep?.Stop();

                   if (currentStep != null && currentStep.IsRuning)
                   {
                       currentStep.Stop();
                   }
                   if (SingletonPlayer.Instance.CurrentState != DRAVOFEN.Media.PlayerState.Stop)
                       SingletonPlayer.Instance.Stop();
               });

        /// <summary>
        /// Each child fills panelContent and starts hidden; the Render methods decide which one is
        /// visible.
        /// </summary>
        private T InitChildView<T>() where T : UserControl, new()
        {
            var ui = new T();
            ui.Dock = DockStyle.Fill;
            ui.AutoScroll = true;
            ui.AutoSize = true;
            ui.Visible = false;
            panelContent.Controls.Add(ui);
            return ui;
        }

        private void MainView_Load(object sender, EventArgs e)
        {
            simpleMessageView = InitChildView<SimpleMessageView>();
            questionDescrView = InitChildView<QuestionDescrView>();
            questionView = InitChildView<QuestionView>();
        }
        /// <summary>
        /// A finished question saves its answer with true, while QuestionView_Leave saves with
        /// false.
        /// </summary>
        private void PaperController_ItemStoped(object sender, EventArgs e)
        {
            if (sender is QuestionStep)
            {
                questionView.SaveAnswer(true);
            }
        }
        private void PaperController_LeafItemStarting(object sender, EventArgs e)
        {
            // currentStep is set before RenderStep and PrepareProgressBar, which read it, and
            // before any Leave save checks it.
            currentStep = (IStep)sender;

            if (currentStep is AudioPlayerStep)
            {
                var step = currentStep as AudioPlayerStep;
                // Video playback calls ShowVideo(false), while a video recording step calls
                // ShowVideo(true).
                if (step.IsVideo)
                    questionView.ShowVideo(false);
                // On audio failure this step is stopped first. Answering OK on the failure dialog
                // calls App.ShowView for this view again.
                step.audioFailAction = o => App.PostContext(() =>
                {
                    step.Stop();
                    if (TaskHelper.AudioFail(o.Message) == DialogResult.OK)
                    {
                        App.ShowView<MainView>(null);
                    }
                });
            }
            else if (currentStep is SoundRecordStep)
            {
                if ((currentStep as SoundRecordStep).IsVideo)
                {
                    questionView.ShowVideo(true);
                }
            }

            // RenderStep is posted, but PrepareProgressBar runs right away on the thread that
            // raised the event.
            RenderStep(sender as IStep);
            PrepareProgressBar();
        }

        /// <summary>
        /// The question details come from whatever questionView has bound at that moment.
        /// </summary>
        private void printLog(string oper, bool printTopic = false)
        {
            var detail = printTopic ? $"questionNo：{questionView.QuestionNo},questionId：{questionView.QuestionId},title：{questionView.QuestionTitle}" : "";
            taskLogger.Info(oper, $"{detail}");
        }
        private void PaperController_LeafItemStarted(object sender, EventArgs e)
        {
            // InitProgressBar runs after PrepareProgressBar has set the style in LeafItemStarting.
            InitProgressBar();
            taskLogger.Info(currentStep?.Title, "");
        }

        private void PaperController_LeafItemStoping(object sender, System.EventArgs e)
        {
            printLog("leaf_stop", false);
            StopLeaf(sender);
        }

        /// <summary>
        /// Clearing currentStep first stops QuestionView_Leave from saving and keeps StopProgress
        /// from stopping this step again. A recording step stores its file path as the answer, and
        /// a video playback step hides its video.
        /// </summary>
        private void StopLeaf(object sender)
        {
            currentStep = null;
            if (sender is SoundRecordStep)
            {
                var path = (sender as SoundRecordStep).AudioPath;
                questionView.SaveRecordingAnswer(path);
            }
            else if (sender is AudioPlayerStep && (sender as AudioPlayerStep).IsVideo)
            {
                questionView.HiddenVideo();
            }
        }

        /// <summary>
        /// Finishing does everything stopping does, but completes the progress bar before the
        /// shared cleanup.
        /// </summary>
        private void PaperController_LeafItemFinishing(object sender, System.EventArgs e)
        {
            printLog("leaf_finish", false);
            FinishProgress();
            StopLeaf(sender);
        }

        /// <summary>
        /// Submit is reached from the controller's end-of-paper callback, the submit button, the
        /// answer-card button, and the next label when no step remains.
        /// </summary>
        private void Submit()
        {

            taskLogger.Info("start submit", "");
            StopProgress();


            // Without IsSwitch there is no answer card and FinishAll is not called here; the view
            // goes straight to the upload page.
            if (!currentTaskInfo.IsSwitch)
            {
                taskLogger.Info("submit", "isSwitch False");
                App.ShowView<PageWaitUpload>();
                return;
            }

            var form = new frmPaperCard();
            form.Owner = App.MainForm;
            // The card is modal, so execution resumes here only after the user closes it.
            if (form.ShowDialog() == DialogResult.OK)
            {
                taskLogger.Info("submit", "");
                paperController.FinishAll();
                App.ShowView<PageWaitUpload>();
            }
            else
            {
                // If the answer card is cancelled, go to the question whose number was clicked on
                // it, else return to the step index recorded by the last RenderQuestion.
                paperController.SetStep(form.SelectedStep < 0 ? curStepIndex : form.SelectedStep);
                showCompleteTopic(questionView.QuestionId);
                taskLogger.Info("submit position", $"{questionView.QuestionId}");
            }
        }

        public void RenderSimpleMessage(SimpleMessageVo vo)
        {
            App.PostContext(() =>
            {
                questionView.Hide();
                questionDescrView.Hide();
                simpleMessageView.BindContent(vo);
                simpleMessageView.Show();
            });
        }
        public void RenderQuestionDescr(SimpleMessageVo vo)
        {
            App.PostContext(() =>
            {
                simpleMessageView.Hide();
                questionView.Hide();
                questionDescrView.BindContent(vo);
                questionDescrView.Show();
            });
        }

        /// <summary>
        /// Holds the step index of the question most recently rendered, used as the fallback target
        /// when the answer card is cancelled. For example, with SelectedStep -1 and curStepIndex 5,
        /// SetStep(5) runs.
        /// </summary>
        private int curStepIndex = 0;


        /// <summary>
        /// curStepIndex is written inside the posted action, so it changes only when the window's
        /// thread runs it.
        /// </summary>
        public void RenderQuestion(QuestionVo vo)
        {
            App.PostContext(() =>
            {
                curStepIndex = vo.StepIndex;
                simpleMessageView.Hide();
                questionDescrView.Hide();
                // The handler is detached while BindContent runs and attached again afterwards.
                // Removing a handler that was never attached does nothing, so after every render
                // exactly one is attached.
                questionView.Leave -= new EventHandler(QuestionView_Leave);
                questionView.BindContent(vo, false);
                questionView.Leave += new EventHandler(QuestionView_Leave);
                questionView.Show();
            });
        }

        private void QuestionView_Leave(object sender, EventArgs e)
        {
            // Nothing is saved on leave when no leaf is running or the step is in Review mode.
            if (currentStep == null || currentStep.Mode == StepMode.Review)
            {
                return;
            }
            questionView.SaveAnswer(false);
        }

        /// <summary>
        /// Called for each leaf step. It sets the tip text, the progress labels and the skip
        /// action; the skip action calls Next on whatever step is current when it is clicked.
        /// </summary>
        public void RenderStep(IStep step) => App.PostContext(() =>
        {

            lblTip.Text = step.Descr;
            ucProgressStatus.Visible = true;

            ucProgressStatus.StatusText = step.Title;
            ucProgressStatus.SkipType = step.SkipType;
            ucProgressStatus.SkipText = step.SkipText;
            ucProgressStatus.SkipClickAction = () =>
            {
                paperController.CurrentStep?.Next();
                taskLogger.Info("btn_skip", ucProgressStatus.ProgressText ?? "");
            };
            // RowStyle is a reference type, so changing it resizes row 1 of the table directly. An
            // empty Descr collapses the tip row to 0 pixels, and any other text lets the row size
            // itself to lblTip.
            var row = tableLayoutPanel1.RowStyles[1];
            if (string.IsNullOrEmpty(step.Descr))
            {
                lblTip.Visible = false;
                row.SizeType = SizeType.Absolute;
                row.Height = 0;
            }
            else
            {
                lblTip.Visible = true;
                row.SizeType = SizeType.AutoSize;
            }
        });

        private void ShowConPanel(bool isAnswer)
        {
            // Rows 2 and 3 trade space. When answered, the progress row is set to 0 and the status
            // row to 40. Otherwise the status row is 0 and the progress row is 60. Row 0 takes the
            // remaining height.
            var ucRow = tableLayoutPanel1.RowStyles[2];
            var isAnswerRow = tableLayoutPanel1.RowStyles[3];

            if (isAnswer)
            {
                ucRow.Height = 0;
                isAnswerRow.Height = 40;
                // The "已完成" status text is left blank when the current step's ID is empty.
                lbStatus.Text = paperController.CurrentStep.ID == Guid.Empty ? "" : "已完成";
            }
            else
            {
                isAnswerRow.Height = 0;
                ucRow.Height = 60;
            }
        }

        private void btnNextProgress_Click(object sender, EventArgs e)
        {
            // This advances within the current step, while btnNext_Click asks the controller to
            // move to the next item.
            paperController.CurrentStep?.Next();
            printLog("btn_next_progress", false);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            paperController.Next();
            printLog("btn_next", false);
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Submit();
            taskLogger.Info("btn_submit", "");
        }

        /// <summary>
        /// Only steps that implement IFixedTime get a progress style, chosen by step type; other
        /// steps keep whatever style was set before.
        /// </summary>
        private void PrepareProgressBar()
        {
            var step = currentStep;
            if (step == null)
                return;
            if (!(step is IFixedTime))
                return;

            DRAVOFEN.Student.PC.UI.UserControls.ProgressBarStyle style;
            if (step is SoundRecordStep)
                style = DRAVOFEN.Student.PC.UI.UserControls.ProgressBarStyle.SoundRecord;
            else if (step is AudioPlayerStep)
                style = DRAVOFEN.Student.PC.UI.UserControls.ProgressBarStyle.AudioPlayer;
            else
                style = DRAVOFEN.Student.PC.UI.UserControls.ProgressBarStyle.Other;
            ucProgressStatus.SetProgressStyle(step as IFixedTime, style);
        }

        private void InitProgressBar()
        {
            ucProgressStatus.Init();
        }

        private void FinishProgress()
        {
            ucProgressStatus.FinishProgress();
        }

        /// <summary>
        /// The step is stopped or reset on the calling thread, and only the control changes are
        /// posted. An unanswered question restarts its step with SetStep(0).
        /// </summary>
        private void showCompleteTopic(Guid id)
        {

            var isAnswer = questionView.IsAnswered(id);
            if (isAnswer)
            {
                paperController.CurrentStep.Stop();
            }
            else
            {
                paperController.CurrentStep.SetStep(0);
            }

            App.PostContext(() =>
            {
                panelEx3.Visible = isAnswer;
                ucProgressStatus.Visible = !isAnswer;
                // The label says "交卷" when no step follows, matching LbNext_Click, which submits
                // in that case.
                lbNext.Text = paperController.HasNextStep() ? "下一题" : "交卷";
                ShowConPanel(isAnswer);
            });
        }

        private void LbNext_Click(object sender, EventArgs e)
        {
            if (paperController.HasNextStep())
            {
                paperController.Next();
            }
            else
            {
                Submit();
            }
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            Submit();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // With Interval at 1000, this refreshes the elapsed-time label once a second from
            // TaskDurationManager's Duration.
            lbDuration.Text = "用时：" + AppHelper.GetTimeString(SingletonClass<TaskDurationManager>.Instance.Duration);
        }
    }
}

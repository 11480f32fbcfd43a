/*
 * A paper-answering screen that steps a student through questions one at a time. On activation it
 * takes the current task's paper controller, registers itself as the renderer, subscribes to the
 * controller's step events and starts the controller on a worker task. Step events bind each
 * question into a child detail view and refresh the "n/total" tip and the navigation buttons. The
 * hand-in button, the answer-card button, the next button on the last step and the controller's
 * completion callback all call Submit. Submit opens the answer-card dialog and, on OK, stops the
 * controller and switches to the upload waiting page.
 */
#region using

using System;
using CCWin.SkinClass;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core;
using System.Threading.Tasks;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;

#endregion
namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class WriteMainView : View2, IViewRenderer
    {
        /// <summary>
        /// Created in MainView_Load inside panelContent. OnActive and the render path dereference
        /// it, so the control must have loaded before it is activated.
        /// </summary>
        private QuestionDetailView questionView;
        public WriteMainView()
        {
            InitializeComponent();
            DoubleBuffered = true;
        }

        protected override void OnActive()
        {
            base.OnActive();
            // With no current task the method returns early: no controller is stored and no events
            // are bound. progressStop still copes with a null controller through its
            // null-conditional call.
            currentTaskInfo = ExamManager.Instance.CurrentTaskInfo;
            if (currentTaskInfo == null)
            {
                return;
            }
            paperController = currentTaskInfo.PaperController;
            paperController.ViewRenderer = this;
            questionView.PaperController = paperController;
            //绑定事件
            paperController.ItemStarting += PaperController_ItemStarting;
            paperController.ItemStarted += PaperController_ItemStarted;
            paperController.ItemStoped += PaperController_ItemStoped;
            // Finishing an item goes to the same empty handler as stopping one.
            paperController.ItemFinished += PaperController_ItemStoped;
            paperController.LeafItemStarting += PaperController_LeafItemStarting;
            paperController.LeafItemStarted += PaperController_LeafItemStarted;
            paperController.LeafItemStoping += PaperController_LeafItemStoping;
            paperController.LeafItemFinishing += PaperController_LeafItemFinishing;

            // The answer-card panel is hidden in the designer and appears only once a task is
            // active.
            pnlControlCon.Visible = true;

            

            // Start runs on a worker task so activation returns at once. Handlers that touch
            // controls marshal through App.PostContext, and the completion callback posts the
            // hand-in card to the window's thread without waiting.
            Task.Factory.StartNew(() =>
            {
                paperController.Start(()=> {
                    App.SyncContext.Post(o => Submit(), null);
                });
            });

        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            progressStop();
        }
        private void progressStop()
        {
            // Any exception from Stop is caught and ignored, so deactivation still completes.
            try
            {
                paperController?.Stop();
            }
            catch (Exception)
            {

            }

        }


        #region Views
        /// <summary>
        /// Each child view fills panelContent and starts hidden. RenderQuestion shows it once a
        /// question is bound.
        /// </summary>
        private T InitChildView<T>() where T : System.Windows.Forms.UserControl, new()
        {
            var view = new T();
            view.Dock = DockStyle.Fill;
            view.AutoScroll = true;
            view.AutoSize = true;
            view.Visible = false;
            panelContent.Controls.Add(view);
            return view;
        }

        #endregion

        #region Event Handlers

        private void MainView_Load(object sender, EventArgs e)
        {
            questionView = this.InitChildView<QuestionDetailView>();

        }

        private void PaperController_ItemStoped(object sender, EventArgs e)
        {

        }

        private void PaperController_ItemStarting(object sender, EventArgs e)
        {
            // Only SimpleStep senders with content render anything. Content that is not a
            // QuestionVo reaches RenderQuestion as null because of the as cast.
            if (sender is SimpleStep)
            {
                var step = (SimpleStep)sender;
                if (step.Content == null)
                {
                    return;
                }
                RenderQuestion(step.Content as QuestionVo);
            }



        }

        private void PaperController_ItemStarted(object sender, EventArgs e)
        {
            // The step events may fire on the worker task started in OnActive, so control updates
            // are posted to the window's thread.
            App.PostContext(() => {
                //更新底部提示
                var curIndex = paperController.CurrentStepIndex + 1;
                // CurrentStepIndex is zero-based. For index 2 of 5 steps the tip reads "3/5", and
                // Previous is disabled only when the displayed index is 1.
                lblTip.Text = string.Format("{0}/{1}", curIndex, paperController.TotalCount);

                if (curIndex == 1)
                {
                    btnLast.Enabled = false;
                }
                else
                {
                    btnLast.Enabled = true;
                }

                // On the last step the next button reads as hand-in, and clicking it calls Submit
                // instead of Next.
                if (!paperController.HasNextStep())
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
            currentStep = (IStep)sender;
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
        #endregion




        private void Submit()
        {
            frmPaperCard paperCard = new frmPaperCard();
            // Only an OK result ends the paper. Any other result leaves the controller running and
            // this view in place.
            if (paperCard.ShowDialog() == DialogResult.OK)
            {
                paperController.Stop();
                App.ShowView<PageWaitUpload>();
            }
            
        }
        #region IViewRenderer 接口实现
        public void RenderQuestion(QuestionVo vo)
        {
            // Binding and showing are posted because ItemStarting can be raised off the UI thread.
            App.PostContext(() =>
            {
                questionView.BindContent(vo, false);
                questionView.Show();
            });

        }

        private void btnNextProgress_Click(object sender, EventArgs e)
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

        private void btnLast_Click(object sender, EventArgs e)
        {
            // Previous stays disabled on the first step, so this call is reached only from later
            // steps.
            paperController.Prev();
        }

        #endregion

        #region IViewRenderer 未使用


        public void RenderSimpleMessage(SimpleMessageVo vo)
        {
            //do nothing
        }

        public void RenderQuestionDescr(SimpleMessageVo vo)
        {
            //do nothing
        }


        public void RenderStep(IStep step)
        {
            //do nothing
        }

        #endregion

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Submit();
        }

        private void btnCard_Click(object sender, EventArgs e)
        {
            Submit();
        }

        private void panelContent_Leave(object sender, EventArgs e)
        {
            // The current answer is saved whenever focus moves out of the content panel, for
            // example to one of the bottom buttons.
            questionView.SaveAnswer();
        }
    }
}

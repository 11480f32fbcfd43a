/*
 * Drives the exam-answering screen. On activation it takes the current task's paper controller,
 * registers itself as that controller's renderer, subscribes to its item and leaf-item events, and
 * starts the controller on a background task with a callback that opens the upload wait view. The
 * controller then calls the Render methods, which post to the UI context and show one of three
 * child views placed in the content panel by MainView_Load. Leaf-item events save recording
 * answers and drive the bottom progress status control. Deactivation stops the timer and the
 * controller, and a main-form key event toggles a hidden strip of next and submit buttons.
 */
using Gdu.WinFormUI;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public partial class MainView : View2, IViewRenderer
    {
        private SimpleMessageView simpleMessageView;
        private QuestionDescrView questionDescrView;
        private QuestionView questionView;
        /// <summary>
        /// Step whose progress bar PrepareProgressBar styles; reset to null whenever a leaf item
        /// stops or finishes.
        /// </summary>
        private IStep currentStep;
        private PaperController paperController;
        /// <summary>
        /// Snapshot of ExamManager's current task, taken on each activation.
        /// </summary>
        private TaskInfo currentTaskInfo;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblTip;
        private FlowLayoutPanel flowLayoutPanel1;
        private DravofenPanel panelContent;
        private FlowLayoutPanel flowLayoutPanel2;
        private DravofenPanel panelEx1;
        private DravofenPanel panelEx2;
        private DravofenButton btnNext;
        private DravofenButton btnNextProgress;
        private DravofenButton btnSubmit;
        private Panel pnlControlCon;
        private UcProgressStatus ucProgressStatus;

        public MainView()
        {
            this.InitializeComponent();
            // Double buffering paints off-screen, which reduces flicker when child views are
            // hidden and shown.
            this.DoubleBuffered = true;
        }
        protected override void OnActive()
        {
            base.OnActive();
            // Subscribed here and removed in OnDeactivated, so the toggle only works while this
            // view is active.
            App.MainForm.GodKeyPress += MainForm_GodKeyPress;
            currentTaskInfo = ExamManager.Instance.CurrentTaskInfo;
            // Without a current task nothing is bound and no controller is started.
            if (currentTaskInfo == null)
            {
                return;
            }
            paperController = currentTaskInfo.PaperController;
            // The controller calls back into the Render methods through this interface, possibly
            // from the background task, which is why each Render method posts to the UI context.
            paperController.ViewRenderer = this;
            // questionView is created in MainView_Load, so this line relies on the view having
            // loaded before it is activated.
            questionView.PaperController = paperController;
            paperController.ItemStarting += PaperController_ItemStarting;
            paperController.ItemStoped += PaperController_ItemStoped;
            // Finished and stopped items share one handler, so a question's answer is saved either
            // way.
            paperController.ItemFinished += PaperController_ItemStoped;
            paperController.LeafItemStarting += PaperController_LeafItemStarting;
            paperController.LeafItemStarted += PaperController_LeafItemStarted;
            paperController.LeafItemStoping += PaperController_LeafItemStoping;
            paperController.LeafItemFinishing += PaperController_LeafItemFinishing;
            // Start runs on a thread-pool task so the UI thread stays free. The callback it
            // receives opens the upload view.
            Task t = Task.Factory.StartNew(() =>
            {
                paperController.Start(() =>
                {
                    //交卷时...
                    Submit();
                });
            });
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            // Stops the progress timer, clears the status and stops the controller before the key
            // handler is unhooked.
            this.progressStop();
            App.MainForm.GodKeyPress -= MainForm_GodKeyPress;
        }

        private void MainForm_GodKeyPress(object sender, EventArgs e)
        {
            // Each key event flips the button strip, which InitializeComponent starts hidden.
            pnlControlCon.Visible = !pnlControlCon.Visible;
        }

        private void progressStop()
        {
            // Any exception while stopping is swallowed, so deactivation carries on to unhook the
            // key handler.
            try
            {
                ucProgressStatus.StopTimer();
                ucProgressStatus.ClearStatus();
                paperController?.Stop();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Creates a child view that fills the content panel, scrolls and starts hidden. The Render
        /// methods later show one at a time.
        /// </summary>
        private T InitChildView<T>() where T : UserControl, new()
        {
            T view = new T();
            view.Dock = DockStyle.Fill;
            view.AutoScroll = true;
            view.AutoSize = true;
            view.Visible = false;
            panelContent.Controls.Add(view);
            return view;
        }

        private void MainView_Load(object sender, EventArgs e)
        {
            simpleMessageView = this.InitChildView<SimpleMessageView>();
            questionDescrView = this.InitChildView<QuestionDescrView>();
            questionView = this.InitChildView<QuestionView>();
        }
        private void PaperController_ItemStoped(object sender, EventArgs e)
        {
            // Only question steps keep an answer in questionView; other senders are ignored.
            if (sender is QuestionStep)
            {
                questionView.SaveAnswer();
            }
        }
        private void PaperController_LeafItemStarted(object sender, EventArgs e)
        {
            InitProgressBar();
        }
        private void PaperController_LeafItemStoping(object sender, EventArgs e)
        {
            // Stopping early and finishing both save the recording path, so an interrupted
            // recording is still stored as the answer.
            currentStep = null;
            if (sender is SoundRecordStep soundRecordStep)
            {
                string path = soundRecordStep.AudioPath;
                questionView.SaveRecordingAnswer(path);
            }
        }
        private void PaperController_LeafItemFinishing(object sender, EventArgs e)
        {
            currentStep = null;
            // The bar is completed before the recording answer is saved.
            FinishProgress();
            if (sender is SoundRecordStep soundRecordStep)
            {
                var path = soundRecordStep.AudioPath;
                questionView.SaveRecordingAnswer(path);
            }
        }

        /// <summary>
        /// Reached both from the controller's completion callback and from btnSubmit_Click.
        /// </summary>
        private void Submit()
        {
            App.ShowView<PageWaitUpload>();
        }

        public void RenderSimpleMessage(SimpleMessageVo vo)
        {
            // Hiding the other two views first leaves only the message view visible.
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
                //简单消息视图
                simpleMessageView.Hide();
                //问答视图
                questionView.Hide();
                //问题描述视图
                questionDescrView.BindContent(vo);
                questionDescrView.Show();
            });
        }

        public void RenderQuestion(QuestionVo vo)
        {
            App.PostContext(() =>
            {
                //简单消息视图
                simpleMessageView.Hide();

                //问题描述视图
                questionDescrView.Hide();

                //问答视图
                questionView.BindContent(vo, false);
                questionView.Show();
            });
        }

        public void RenderStep(IStep step)
        {
            this.App.PostContext(() =>
            {
                // Binds the step's title and skip type to the status control.
                ucProgressStatus.StatusText = step.Title;
                ucProgressStatus.SkipType = step.SkipType;
                // The skip action reads CurrentStep at click time, so it advances whichever step
                // is then current, not necessarily this one.
                ucProgressStatus.SkipClickAction = () =>
                {
                    paperController.CurrentStep?.Next();
                };
                lblTip.Text = step.Descr;
                // Row 1 holds the tip panel. An empty or null Descr collapses it to an absolute 0
                // pixels; any text lets it auto-size to the label.
                RowStyle rowStyle = this.tableLayoutPanel1.RowStyles[1];
                if (string.IsNullOrEmpty(step.Descr))
                {

                    this.lblTip.Visible = false;
                    rowStyle.SizeType = SizeType.Absolute;
                    rowStyle.Height = 0f;
                }
                else
                {

                    this.lblTip.Visible = true;
                    rowStyle.SizeType = SizeType.AutoSize;
                }

            });
        }

        private void btnNextProgress_Click(object sender, EventArgs e)
        {
            // Advances only the current step, while btnNext asks the controller for the next item.
            paperController.CurrentStep?.Next();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            paperController.Next();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The controller is stopped first; then the same Submit used by the completion
            // callback opens the upload view.
            paperController.Stop();
            Submit();
        }

        //针对可读秒制步骤的类型，准备进度条
        private void PrepareProgressBar()
        {
            if (this.currentStep != null)
            {
                // Only fixed-time steps get a bar. The style follows the step type: recording,
                // audio playback, or Other for any other fixed-time step.
                if (this.currentStep is IFixedTime fixedTimeStep)
                {
                    UserControls.ProgressBarStyle progressBarStyle;
                    if (this.currentStep is SoundRecordStep)
                    {
                        progressBarStyle = UserControls.ProgressBarStyle.SoundRecord;
                    }
                    else if (this.currentStep is AudioPlayerStep)
                    {
                        progressBarStyle = UserControls.ProgressBarStyle.AudioPlayer;
                    }
                    else
                    {
                        progressBarStyle = UserControls.ProgressBarStyle.Other;
                    }
                    this.ucProgressStatus.SetProgressStyle(fixedTimeStep, progressBarStyle);
                }
            }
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
        /// Stops the current step on the UI context and shows the audio-failure dialog with the
        /// exception message. OK reopens MainView.
        /// </summary>
        private  void ea(AudioFailException o)
        {
            App.PostContext(() =>
            {
                this.currentStep.Stop();
                var p = AppHelper.AudioFail(o.Message);
                if (p == DialogResult.OK)
                {
                    App.ShowView<MainView>();
                }
            });
           
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a three-row table: the content panel takes the remaining height, an auto-sized
        /// row holds the tip label, and a fixed 60-pixel row holds the progress status with the
        /// right-docked button strip.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panelEx2 = new DravofenPanel();
            ucProgressStatus = new UcProgressStatus();
            pnlControlCon = new System.Windows.Forms.Panel();
            flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            btnNext = new DravofenButton();
            btnNextProgress = new DravofenButton();
            btnSubmit = new DravofenButton();
            panelContent = new DravofenPanel();
            panelEx1 = new DravofenPanel();
            flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            lblTip = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            panelEx2.SuspendLayout();
            pnlControlCon.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            panelEx1.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelEx2, 0, 2);
            tableLayoutPanel1.Controls.Add(panelContent, 0, 0);
            tableLayoutPanel1.Controls.Add(panelEx1, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tableLayoutPanel1.Size = new System.Drawing.Size(625, 499);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // panelEx2
            // 
            panelEx2.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            panelEx2.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            panelEx2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            panelEx2.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            panelEx2.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            panelEx2.Controls.Add(ucProgressStatus);
            panelEx2.Controls.Add(pnlControlCon);
            panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx2.Location = new System.Drawing.Point(0, 439);
            panelEx2.Margin = new System.Windows.Forms.Padding(0);
            panelEx2.Name = "panelEx2";
            panelEx2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            panelEx2.Radius = 0;
            panelEx2.RadiusBackColor = System.Drawing.Color.Empty;
            panelEx2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            panelEx2.Size = new System.Drawing.Size(625, 60);
            panelEx2.TabIndex = 0;
            // 
            // ucProgressStatus
            // 
            ucProgressStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            ucProgressStatus.Location = new System.Drawing.Point(0, 1);
            ucProgressStatus.Name = "ucProgressStatus";
            ucProgressStatus.Size = new System.Drawing.Size(344, 59);
            ucProgressStatus.StatusText = "261-110";
            ucProgressStatus.TabIndex = 0;
            // 
            // pnlControlCon
            // 
            pnlControlCon.Controls.Add(flowLayoutPanel1);
            pnlControlCon.Dock = System.Windows.Forms.DockStyle.Right;
            pnlControlCon.Location = new System.Drawing.Point(344, 1);
            pnlControlCon.Margin = new System.Windows.Forms.Padding(0);
            pnlControlCon.Name = "pnlControlCon";
            pnlControlCon.Size = new System.Drawing.Size(281, 59);
            pnlControlCon.TabIndex = 9;
            pnlControlCon.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(btnNext);
            flowLayoutPanel1.Controls.Add(btnNextProgress);
            flowLayoutPanel1.Controls.Add(btnSubmit);
            flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 10);
            flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(261, 39);
            flowLayoutPanel1.TabIndex = 6;
            // 
            // btnNext
            // 
            btnNext.AutoSize = false;
            btnNext.BorderColor = System.Drawing.Color.Empty;
            btnNext.CustomTheme = null;
            btnNext.ForeImage = null;
            btnNext.ForeImageSize = new System.Drawing.Size(0, 0);
            btnNext.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnNext.ForePathGetter = null;
            btnNext.ForePathSize = new System.Drawing.Size(0, 0);
            btnNext.Image = null;
            btnNext.Location = new System.Drawing.Point(177, 3);
            btnNext.MainColor = System.Drawing.Color.Empty;
            btnNext.Name = "btnNext";
            btnNext.RoundedRadius = 33;
            btnNext.Size = new System.Drawing.Size(81, 33);
            btnNext.SpaceBetweenPathAndText = 0;
            btnNext.TabIndex = 8;
            btnNext.Text = "下一题";
            btnNext.TextColor = System.Drawing.Color.Empty;
            btnNext.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += btnNext_Click;
            // 
            // btnNextProgress
            // 
            btnNextProgress.AutoSize = false;
            btnNextProgress.BorderColor = System.Drawing.Color.Empty;
            btnNextProgress.CustomTheme = null;
            btnNextProgress.ForeImage = null;
            btnNextProgress.ForeImageSize = new System.Drawing.Size(0, 0);
            btnNextProgress.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnNextProgress.ForePathGetter = null;
            btnNextProgress.ForePathSize = new System.Drawing.Size(0, 0);
            btnNextProgress.Image = null;
            btnNextProgress.Location = new System.Drawing.Point(90, 3);
            btnNextProgress.MainColor = System.Drawing.Color.Empty;
            btnNextProgress.Name = "btnNextProgress";
            btnNextProgress.RoundedRadius = 33;
            btnNextProgress.Size = new System.Drawing.Size(81, 33);
            btnNextProgress.SpaceBetweenPathAndText = 0;
            btnNextProgress.TabIndex = 9;
            btnNextProgress.Text = "下一步";
            btnNextProgress.TextColor = System.Drawing.Color.Empty;
            btnNextProgress.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            btnNextProgress.UseVisualStyleBackColor = true;
            btnNextProgress.Click += btnNextProgress_Click;
            // 
            // btnSubmit
            // 
            btnSubmit.AutoSize = false;
            btnSubmit.BorderColor = System.Drawing.Color.Empty;
            btnSubmit.CustomTheme = null;
            btnSubmit.ForeImage = null;
            btnSubmit.ForeImageSize = new System.Drawing.Size(0, 0);
            btnSubmit.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            btnSubmit.ForePathGetter = null;
            btnSubmit.ForePathSize = new System.Drawing.Size(0, 0);
            btnSubmit.Image = null;
            btnSubmit.Location = new System.Drawing.Point(3, 3);
            btnSubmit.MainColor = System.Drawing.Color.Empty;
            btnSubmit.Name = "btnSubmit";
            btnSubmit.RoundedRadius = 33;
            btnSubmit.Size = new System.Drawing.Size(81, 33);
            btnSubmit.SpaceBetweenPathAndText = 0;
            btnSubmit.TabIndex = 10;
            btnSubmit.Text = "交卷";
            btnSubmit.TextColor = System.Drawing.Color.Empty;
            btnSubmit.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            btnSubmit.UseVisualStyleBackColor = true;
            btnSubmit.Click += btnSubmit_Click;
            // 
            // panelContent
            // 
            panelContent.AutoScroll = true;
            panelContent.BorderColor = System.Drawing.Color.FromArgb(232, 236, 249);
            panelContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            panelContent.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            panelContent.BorderWidth = new System.Windows.Forms.Padding(1);
            panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            panelContent.Location = new System.Drawing.Point(0, 0);
            panelContent.Margin = new System.Windows.Forms.Padding(0);
            panelContent.Name = "panelContent";
            panelContent.Radius = 0;
            panelContent.RadiusBackColor = System.Drawing.Color.Empty;
            panelContent.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            panelContent.Size = new System.Drawing.Size(625, 397);
            panelContent.TabIndex = 2;
            // 
            // panelEx1
            // 
            panelEx1.AutoSize = true;
            panelEx1.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            panelEx1.BorderColor = System.Drawing.Color.FromArgb(235, 235, 235);
            panelEx1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            panelEx1.BorderType = Gdu.WinFormUI.ButtonBorderType.Outline;
            panelEx1.BorderWidth = new System.Windows.Forms.Padding(0, 1, 0, 0);
            panelEx1.Controls.Add(flowLayoutPanel2);
            panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelEx1.Location = new System.Drawing.Point(0, 397);
            panelEx1.Margin = new System.Windows.Forms.Padding(0);
            panelEx1.Name = "panelEx1";
            panelEx1.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            panelEx1.Radius = 0;
            panelEx1.RadiusBackColor = System.Drawing.Color.Empty;
            panelEx1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            panelEx1.Size = new System.Drawing.Size(625, 42);
            panelEx1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            flowLayoutPanel2.Controls.Add(lblTip);
            flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            flowLayoutPanel2.Location = new System.Drawing.Point(0, 1);
            flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            flowLayoutPanel2.Size = new System.Drawing.Size(625, 41);
            flowLayoutPanel2.TabIndex = 0;
            // 
            // lblTip
            // 
            lblTip.AutoSize = true;
            lblTip.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            lblTip.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            lblTip.Location = new System.Drawing.Point(20, 11);
            lblTip.Margin = new System.Windows.Forms.Padding(20, 10, 20, 10);
            lblTip.Name = "lblTip";
            lblTip.Size = new System.Drawing.Size(37, 20);
            lblTip.TabIndex = 7;
            lblTip.Text = "进度";
            // 
            // MainView
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(tableLayoutPanel1);
            Name = "MainView";
            Size = new System.Drawing.Size(625, 499);
            this.Load += MainView_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelEx2.ResumeLayout(false);
            pnlControlCon.ResumeLayout(false);
            pnlControlCon.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            panelEx1.ResumeLayout(false);
            panelEx1.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

/*
 * Runs its child steps in order like any AbstractControllable and ties them to an optional view.
 * Starting renders the whole view, and each child's Started event renders that child. Content
 * holds the view model, which PaperController.GetProgressIndex serialises and searches.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System;
    using System.Collections.Generic;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
    using DRAVOFEN.Student.PC.Core.View;

    public class SimpleStep : AbstractControllable<IStep>
    {
        private IStepView view;

        public object Content { get; internal set; }

        public SimpleStep(IStepView view, IStep step) : this(view, new IStep[] { step })
        {
        }

        public SimpleStep(IStepView view, IEnumerable<IStep> steps) : base(steps)
        {
            this.view = view;
            this.ItemStarted += new EventHandler(SimpleStep_ItemStarted);
        }

        void SimpleStep_ItemStarted(object sender, EventArgs e)
        {
            if (this.view != null)
            {
                this.view.RenderStep((IStep)sender);
            }
        }

        /// <summary>
        /// The view renders before base.OnStart calls Next, so the display exists before child 0
        /// starts and raises its first RenderStep.
        /// </summary>
        protected override void OnStart()
        {
            if (this.view != null)
            {
                this.view.Reader();
            }
            base.OnStart();
        }
    }
}

/*
 * A SimpleStep subtype with no view of its own that wraps one question's steps. GetProgressIndex
 * locates questions by this type.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System.Collections.Generic;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
    using DRAVOFEN.Student.PC.Core.View;

    public class QuestionStep : SimpleStep
    {
        public QuestionStep(IStepView view, IStep step) : this(view, new IStep[] { step }) { }

        public QuestionStep(IStepView view, IEnumerable<IStep> steps) : base(view, steps) { }
    }
}

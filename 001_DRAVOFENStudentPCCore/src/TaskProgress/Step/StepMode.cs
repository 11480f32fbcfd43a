/*
 * Step modes numbered 0, 1 and 2: none, answering and reviewing.
 */
namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    public enum StepMode
    {
        None,
        Answer,
        Review
    }
}

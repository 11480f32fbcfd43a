/*
 * Lists the ways a step can move on. None is the enum's default value.
 */
namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 步骤的跳转方式
    /// </summary>
    public enum ProgressSkipType
    {
        None,
        OnClick,
        OnWait,
        Scale,
        Support
    }
}

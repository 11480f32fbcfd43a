/*
 * Numbers the two task-log actions with explicit values.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务日志动作类型
    /// </summary>
    public enum TaskAction
    {
        MakePaper = 0,
        Pack = 1
    }
}

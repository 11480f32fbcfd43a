namespace DRAVOFEN.Student.PC.UI.Pages
{
    /// <summary>
    /// 从作业记录查看的单词成绩页（返回作业记录）
    /// </summary>
    public class ViewPageWordResult : ViewWordResult
    {
    }
}

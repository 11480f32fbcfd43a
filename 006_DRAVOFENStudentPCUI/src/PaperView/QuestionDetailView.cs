namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 读写试卷的题目视图：与听说试卷的题目容器一样呈现题目与各小题，作答由 SaveAnswer
    /// 交给试卷控制器；读写试卷没有音频与视频步骤。
    /// </summary>
    public class QuestionDetailView : QuestionView
    {
    }
}

using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.PaperView.TextView
{
    /// <summary>
    /// 课文中一段带颜色的文字（Text 与 Color，颜色为 #RRGGBB）；与评分返回的 TopicChar 同形，
    /// 可放入题目的 Chars 中。
    /// </summary>
    public class TextChar : TopicChar
    {
    }
}

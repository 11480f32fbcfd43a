/*
 * Pairs a fragment of text with a color string for display.
 */
using System.Security.Cryptography;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 字符实体类（本地字典使用）
    /// </summary>
    public class TopicChar
    {
        public string Color { get; set; }

        public string Text { get; set; }
    }
}

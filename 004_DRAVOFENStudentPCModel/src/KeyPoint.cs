/*
 * Marks a text range by its start index and end index.
 */
namespace DRAVOFEN.Student.PC.Model
{
    public class KeyPoint
    {
        public int StartIndex { get; set; }
        public int EndIndex { get; set; }
    }
}

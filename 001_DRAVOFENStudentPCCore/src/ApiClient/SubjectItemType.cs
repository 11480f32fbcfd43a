/*
 * Subject item kinds numbered 0 to 3; Paper is an alias with the same value 3 as BLOCK.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public enum SubjectItemType
    {
        TEXT_CHECKBOX = 0,
        IMAGE_TEXT_CHECKBOX = 1,
        CHILD_CATALOG = 2,
        BLOCK = 3,
        /// <summary>
        /// 试卷块：目录的试卷成块展示，不单列
        /// </summary>
        Paper = BLOCK
    }
}

/*
 * Completion levels 0 to 3; Empty, Semi and Full are aliases sharing values with None, Ing and
 * Complete.
 */
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 作业完成情况
    /// </summary>
    public enum CompleteRate
    {
        Unkown = 0,
        [EnumDescr("检测到您还未作答题目，请认真完成。")]
        None,
        [EnumDescr("检测到您有未完成的题目，您可点击未作答题号进入答题。")]
        Ing,
        Complete,
        Empty = None,
        Semi = Ing,
        Full = Complete,
    }
}

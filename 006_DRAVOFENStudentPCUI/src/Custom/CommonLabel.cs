using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    /// <summary>
    /// The label of the shell's messages (the waiting overlay's "正在加载，请稍候..."); a plain
    /// Label.
    /// </summary>
    public class CommonLabel : Label
    {
    }
}

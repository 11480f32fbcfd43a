/*
 * Three styles: AudioPlayer, SoundRecord, Other; inside this namespace it hides the WinForms
 * ProgressBarStyle.
 */
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public enum ProgressBarStyle
    {
        AudioPlayer,
        SoundRecord,
        Other
    }
}

/*
 * Declares three progress bar styles: audio player, sound recording, and other.
 */
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
	public enum ProgressBarStyle
	{
		AudioPlayer,
		SoundRecord,
		Other,
	}
}

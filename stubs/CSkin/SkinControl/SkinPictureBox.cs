// Stand-in for CSkin's CCWin.SkinControl.SkinPictureBox (CSkin is not to be had): a plain
// PictureBox.
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinPictureBox : PictureBox
    {
    }
}

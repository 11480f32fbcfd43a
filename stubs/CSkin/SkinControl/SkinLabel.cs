// Stand-in for CSkin's CCWin.SkinControl.SkinLabel (CSkin is not to be had): a plain Label.
// BorderColor, the colour of the library's outlined-text effect, is a plain property.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinLabel : Label
    {
        public Color BorderColor { get; set; }
    }
}

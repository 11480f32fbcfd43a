// Stand-in for CSkin's CCWin.CCSkinMain (CSkin is not to be had), the skinned form base. Here it
// is a plain Form with the system frame: Back is its background image, and the caption skin
// options (caption font and height, title colour and offset, the control box images) are plain
// properties that the system frame does not use.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    public class CCSkinMain : Form
    {
        public Image Back
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public Font CaptionFont { get; set; }

        public int CaptionHeight { get; set; }

        public TitleType EffectCaption { get; set; }

        public bool ShowDrawIcon { get; set; }

        public Color TitleColor { get; set; }

        public Point TitleOffset { get; set; }

        public Image CloseNormlBack { get; set; }

        public Image CloseMouseBack { get; set; }

        public Image CloseDownBack { get; set; }

        public Image MaxNormlBack { get; set; }

        public Image MaxMouseBack { get; set; }

        public Image MaxDownBack { get; set; }

        public Image MiniNormlBack { get; set; }

        public Image MiniMouseBack { get; set; }

        public Image MiniDownBack { get; set; }

        public Image RestoreNormlBack { get; set; }

        public Image RestoreMouseBack { get; set; }

        public Image RestoreDownBack { get; set; }
    }
}

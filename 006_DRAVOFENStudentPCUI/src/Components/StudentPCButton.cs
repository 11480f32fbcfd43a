/*
 * Presets a CCWin skin button with a flat rounded blue look, white text, no visible borders, a
 * hand cursor and a default 150×32 size.
 */
using CCWin.SkinClass;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Components
{
    public class StudentPCButton : CCWin.SkinControl.SkinButton
    {
        public StudentPCButton()
            : base()
        {
            // These three colours are the normal, hover and pressed fills, going from mid blue to
            // lighter to darker.
            this.BaseColor = Color.FromArgb(84, 180, 239);
            this.MouseBaseColor = Color.FromArgb(99, 191, 247);
            this.DownBaseColor = Color.FromArgb(69, 171, 233);
            this.IsDrawGlass = false;
            this.ForeColor = Color.White;
            this.RoundStyle = RoundStyle.All;
            this.BorderColor = Color.Transparent;
            this.InnerBorderColor = Color.Transparent;
            this.Cursor = Cursors.Hand;
            this.Width = 150;
            this.Height = 32;
        }
    }
}

// Stand-in for Gdu.WinFormUI.GMProgressBar (the library is not to be had): a plain bar that
// paints Percentage (0-100) in ForeColor over BackColor, with the percentage as text if asked.
using System.Drawing;
using System.Windows.Forms;

namespace Gdu.WinFormUI
{
    public class GMProgressBar : Control
    {
        private int m_Percentage;
        private bool m_ShowPercentageText = true;

        public GMProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(230, 230, 230);
            ForeColor = Color.FromArgb(84, 180, 239);
        }

        /// <summary>
        /// The library's theme object. No theme is used here: the bar paints with BackColor and
        /// ForeColor.
        /// </summary>
        public object XTheme { get; set; }

        public int Percentage
        {
            get { return m_Percentage; }
            set
            {
                m_Percentage = System.Math.Max(0, System.Math.Min(100, value));
                Invalidate();
            }
        }

        public bool ShowPercentageText
        {
            get { return m_ShowPercentageText; }
            set
            {
                m_ShowPercentageText = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var bar = new Rectangle(0, 0, Width * m_Percentage / 100, Height);
            using (var brush = new SolidBrush(ForeColor))
            {
                e.Graphics.FillRectangle(brush, bar);
            }
            if (m_ShowPercentageText)
            {
                TextRenderer.DrawText(e.Graphics, m_Percentage + "%", Font, ClientRectangle, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}

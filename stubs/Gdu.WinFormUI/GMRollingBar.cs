// Stand-in for Gdu.WinFormUI.GMRollingBar (the library is not to be had): a busy indicator whose
// quarter arc (the ChromeOneQuarter style, the only one used) turns on a timer between
// StartRolling and StopRolling.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Gdu.WinFormUI
{
    public class GMRollingBar : Control
    {
        private readonly Timer m_Timer = new Timer();
        private int m_Angle;

        public GMRollingBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            ForeColor = Color.FromArgb(84, 180, 239);
            m_Timer.Interval = 50;
            m_Timer.Tick += (s, e) =>
            {
                m_Angle = (m_Angle + 30) % 360;
                Invalidate();
            };
        }

        /// <summary>
        /// The library's theme object. No theme is used here: the arc paints in ForeColor.
        /// </summary>
        public object XTheme { get; set; }

        public RollingBarStyle Style { get; set; }

        public void StartRolling()
        {
            m_Timer.Start();
            Invalidate();
        }

        public void StopRolling()
        {
            m_Timer.Stop();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!m_Timer.Enabled)
                return;
            int penWidth = System.Math.Max(2, System.Math.Min(Width, Height) / 8);
            var rect = new Rectangle(penWidth / 2, penWidth / 2, Width - penWidth - 1, Height - penWidth - 1);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (var pen = new Pen(ForeColor, penWidth))
            {
                e.Graphics.DrawArc(pen, rect, m_Angle, 90);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_Timer.Dispose();
            base.Dispose(disposing);
        }
    }
}

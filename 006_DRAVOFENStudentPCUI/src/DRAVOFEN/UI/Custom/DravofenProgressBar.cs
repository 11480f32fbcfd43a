/*
 * Self-painted progress bar. The Value setter clamps to the range 0 to 1 and repaints, and OnPaint
 * draws a full-width track, then a partial bar from the left edge. Both use FillBar with a radius
 * of half the height.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// A thin rounded bar: Value (0 to 1) of its width in BarForeColor over BarBackColor.
    /// </summary>
    public class DravofenProgressBar : Control
    {
        private float m_Value;
        private Color m_BarBackColor = Color.FromArgb(202, 202, 202);
        private Color m_BarForeColor = Color.FromArgb(5, 128, 228);

        public DravofenProgressBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            // Transparent so the area outside the rounded ends shows the parent.
            BackColor = Color.Transparent;
        }

        public float Value
        {
            get { return m_Value; }
            set
            {
                // Clamped so -0.5 becomes 0 and 1.5 becomes 1.
                m_Value = System.Math.Max(0f, System.Math.Min(1f, value));
                Invalidate();
            }
        }

        public Color BarBackColor
        {
            get { return m_BarBackColor; }
            set
            {
                m_BarBackColor = value;
                Invalidate();
            }
        }

        public Color BarForeColor
        {
            get { return m_BarForeColor; }
            set
            {
                m_BarForeColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Half the height gives fully round ends; for example, an 8px-tall bar gets radius 4.
            int radius = Height / 2;
            FillBar(e.Graphics, ClientRectangle, radius, m_BarBackColor);
            // The width truncates; for example, 200px at 0.333 gives 66px.
            var done = new Rectangle(0, 0, (int)(Width * m_Value), Height);
            // Skipped at zero width, so Value 0 shows only the track.
            if (done.Width > 0)
                FillBar(e.Graphics, done, radius, m_BarForeColor);
        }

        /// <summary>
        /// A new path and brush are made on each call and disposed straight after the fill.
        /// </summary>
        private static void FillBar(Graphics g, Rectangle rect, int radius, Color color)
        {
            using (GraphicsPath path = GraphicsPathHelper.CreateRoundedRect(rect, radius, RoundStyle.All, false))
            using (var brush = new SolidBrush(color))
            {
                g.FillPath(brush, path);
            }
        }
    }
}

/*
 * Panel that paints its rounded fill in the background pass and its border after its normal paint,
 * both through BorderPainter with the same Radius and RoundStyle.
 */
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// A Panel with an optional rounded fill (RadiusBackColor inside Radius and RoundStyle) and a
    /// border of BorderType, BorderColor, BorderLineStyle and BorderWidth.
    /// </summary>
    public class DravofenPanel : Panel
    {
        public DravofenPanel()
        {
            // These style flags give painting to the overrides below, double-buffered, and repaint
            // the border on resize.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Color BorderColor { get; set; }

        public ButtonBorderStyle BorderLineStyle { get; set; }

        public ButtonBorderType BorderType { get; set; }

        public Padding BorderWidth { get; set; }

        public int Radius { get; set; }

        public Color RadiusBackColor { get; set; }

        public RoundStyle RoundStyle { get; set; }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Runs after the base background, so the corners outside the rounded fill show
            // BackColor.
            BorderPainter.PaintRoundedBack(e.Graphics, ClientRectangle, Radius, RoundStyle, RadiusBackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Drawn after base.OnPaint, so the border lies over anything that Paint handlers draw.
            BorderPainter.PaintBorder(e.Graphics, ClientRectangle, BorderType, BorderColor, BorderLineStyle, BorderWidth, Radius, RoundStyle);
        }
    }
}

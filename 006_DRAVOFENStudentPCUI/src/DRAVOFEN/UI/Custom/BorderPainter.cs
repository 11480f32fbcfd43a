/*
 * Paints the rounded background and the border that the panel and picture box share.
 * PaintRoundedBack belongs in the background pass and fills a rounded path. PaintBorder runs in
 * the paint pass, so the edge goes on top of that fill. Both build their rounded paths from the
 * same radius and round style. Whenever either method switches on antialiasing, it puts the
 * caller's smoothing mode back afterwards so later drawing on the same Graphics is unaffected.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// Paints the rounded fill and the border that DravofenPanel and DravofenPictureBox share.
    /// </summary>
    internal static class BorderPainter
    {
        /// <summary>
        /// With a radius and a round style, fills the rounded area in radiusBackColor; the corners
        /// outside it keep the control's own background.
        /// </summary>
        public static void PaintRoundedBack(Graphics g, Rectangle rect, int radius, RoundStyle roundStyle, Color radiusBackColor)
        {
            // Nothing is painted when there is no radius, no rounding or no colour; an unset
            // RadiusBackColor is Color.Empty, so by default the whole control keeps its ordinary
            // background.
            if (radius <= 0 || roundStyle == RoundStyle.None || radiusBackColor.IsEmpty)
                return;
            // Saved so it can be restored after the fill; antialiasing is what gives the curved
            // corners soft edges.
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GraphicsPathHelper.CreateRoundedRect(rect, radius, roundStyle, false))
            using (var brush = new SolidBrush(radiusBackColor))
            {
                g.FillPath(brush, path);
            }
            g.SmoothingMode = old;
        }

        /// <summary>
        /// Rectangle draws each side at its BorderWidth, Bottom only the bottom side, Outline the
        /// rounded outline, Ellipse the inscribed ellipse and Fixed3D a sunken 3D frame.
        /// </summary>
        public static void PaintBorder(Graphics g, Rectangle rect, ButtonBorderType type, Color color, ButtonBorderStyle style, Padding width, int radius, RoundStyle roundStyle)
        {
            // A None line style hides every border type except Fixed3D, whose sunken frame ignores
            // colour, style and width.
            if (style == ButtonBorderStyle.None && type != ButtonBorderType.Fixed3D)
                return;
            switch (type)
            {
                case ButtonBorderType.Rectangle:
                    // Each side takes its thickness from the matching Padding side; for example,
                    // Padding(1, 0, 1, 2) gives 1px left and right, no top and a 2px bottom.
                    ControlPaint.DrawBorder(g, rect, color, width.Left, style, color, width.Top, style,
                        color, width.Right, style, color, width.Bottom, style);
                    break;
                case ButtonBorderType.Bottom:
                    // Zero widths on three sides leave only the bottom line, drawn at
                    // BorderWidth.Bottom.
                    ControlPaint.DrawBorder(g, rect, color, 0, style, color, 0, style,
                        color, 0, style, color, width.Bottom, style);
                    break;
                case ButtonBorderType.Outline:
                case ButtonBorderType.Ellipse:
                    SmoothingMode old = g.SmoothingMode;
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    // Curved borders use one pen width, taken from the left side only and raised
                    // to at least 1, so a zero Padding still draws a 1px line.
                    using (var pen = new Pen(color, System.Math.Max(1, width.Left)))
                    {
                        pen.DashStyle = DashStyleOf(style);
                        if (type == ButtonBorderType.Ellipse)
                        {
                            // Width and height shrink by 1 so the right and bottom of the stroke
                            // stay inside the rectangle.
                            g.DrawEllipse(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                        }
                        else
                        {
                            using (GraphicsPath path = GraphicsPathHelper.CreateRoundedRect(rect, radius, roundStyle, true))
                            {
                                g.DrawPath(pen, path);
                            }
                        }
                    }
                    g.SmoothingMode = old;
                    break;
                case ButtonBorderType.Fixed3D:
                    ControlPaint.DrawBorder3D(g, rect, Border3DStyle.Sunken);
                    break;
            }
        }

        /// <summary>
        /// Turns the border line style into a pen dash style; Solid and every unlisted style give a
        /// solid line.
        /// </summary>
        private static DashStyle DashStyleOf(ButtonBorderStyle style)
        {
            switch (style)
            {
                case ButtonBorderStyle.Dotted:
                    return DashStyle.Dot;
                case ButtonBorderStyle.Dashed:
                    return DashStyle.Dash;
                default:
                    return DashStyle.Solid;
            }
        }
    }
}

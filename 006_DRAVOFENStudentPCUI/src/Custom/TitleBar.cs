/*
 * Paints a custom title bar panel. The background is a three-stop vertical gradient, with optional
 * rounded top corners. An optional logo sits at the left, vertically centred, and the title is
 * drawn in white. Each property setter calls Invalidate only when the value actually changes, to
 * avoid needless repaints. The private rectangle helpers IconRect and TextRect lay out the drawing
 * from BorderWidth, the margins and the logo size. Painting is double-buffered, and at run time
 * the window also gets the WS_EX_COMPOSITED style to reduce flicker.
 */
using Gdu.WinFormUI.MyGraphics;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    public class TitleBar : Panel
    {
        private static readonly Color colorA = ColorTranslator.FromHtml("#218EE7");
        private static readonly Color colorB = ColorTranslator.FromHtml("#48A1EA");
        private static readonly Color colorC = ColorTranslator.FromHtml("#64AFEC");

        private Image logo;
        private int iconLeftMargin = 5;
        /// <summary>
        /// Gradient stops from top to bottom. Their order matches the positions 0, 0.5 and 1 used
        /// in OnPaint, so the array must keep exactly three entries.
        /// </summary>
        private Color[] colors = new[] { colorA, colorB, colorC };

        public string title;
        public int textLeftMargin;
        public int radius;
        private Color closeButtonBackground;
        private bool textHorizontalCenter;

        public TitleBar()
        {
            DoubleBuffered = true;
            // UserPaint together with AllPaintingInWmPaint means OnPaint draws everything,
            // including the background. ResizeRedraw repaints the whole bar on resize, so the
            // gradient stretches to fit the new size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        public Image Logo
        {
            get { return logo; }
            set
            {
                if (logo != value)
                {
                    logo = value;
                    Invalidate();
                }
            }
        }

        public int BorderWidth { get; set; }


        public int IconLeftMargin
        {
            get { return iconLeftMargin; }
            set
            {
                if (iconLeftMargin != value)
                {
                    iconLeftMargin = value;
                    Invalidate();
                }
            }
        }


        public string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                    title = value;
                    Invalidate();
                }
            }
        }

        public int TextLeftMargin
        {
            get { return textLeftMargin; }
            set
            {
                if (textLeftMargin != value)
                {
                    textLeftMargin = value;
                    Invalidate();
                }
            }
        }

        public int Radius
        {
            get { return radius; }
            set
            {
                if (radius != value)
                {
                    radius = value;
                    Invalidate();
                }
            }
        }
        public Color CloseButtonBackground
        {
            get { return closeButtonBackground; }
            set
            {
                if (!closeButtonBackground.Equals(value))
                {
                    closeButtonBackground = value;
                    Invalidate();
                }
            }
        }

        public bool TextHorizontalCenter
        {
            get { return textHorizontalCenter; }
            set
            {
                if (!textHorizontalCenter.Equals(value))
                {
                    textHorizontalCenter = value;
                    Invalidate();
                }
            }
        }



        /// <summary>
        /// Places the logo at its natural size, BorderWidth + IconLeftMargin from the left, and
        /// centres it vertically. For example, with Height 40, a 24px logo, BorderWidth 0 and the
        /// default margin 5, it sits at (5, 8). Without a logo it returns an empty rectangle, so
        /// TextRect starts right at TextLeftMargin.
        /// </summary>
        private Rectangle IconRect
        {
            get
            {
                if (Logo != null)
                {
                    int x = BorderWidth + IconLeftMargin;
                    int y = BorderWidth + (Height - Logo.Height) / 2;
                    return new Rectangle(new Point(x, y), Logo.Size);
                }
                return new Rectangle();
            }
        }

        private Rectangle TextRect
        {
            get
            {
                int x = IconRect.Right + TextLeftMargin;
                int y = BorderWidth;
                int height = Height;
                // The width subtracts the left offset twice, leaving an equal margin on the right.
                // Centred text is therefore centred on the whole bar. For example, with no logo,
                // TextLeftMargin 10 and width 400, the text rectangle spans x = 10 to 390.
                int w = ClientSize.Width - x - x;
                return new Rectangle(x, y, w, height);
            }
        }

        private Size OpButtonSize { get { return new Size(60, 60); } }

        /// <summary>
        /// A fixed 60x60 square at the top-right corner, just inside the border.
        /// </summary>
        private Rectangle CloseButtonRect
        {
            get
            {
                int x = Width - BorderWidth - OpButtonSize.Width;
                int y = BorderWidth;
                return new Rectangle(x, y, OpButtonSize.Width, OpButtonSize.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The transparent end colours are placeholders; the InterpolationColors blend set next
            // replaces them completely.
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, Color.Transparent, Color.Transparent, LinearGradientMode.Vertical))
            {
                ColorBlend blend = new ColorBlend();
                blend.Colors = colors;
                blend.Positions = new float[] { 0, 0.5f, 1 };
                brush.InterpolationColors = blend;

                // With a radius, only the top corners are rounded. Anti-aliasing is turned on just
                // for this fill and then restored, so the logo and text draw with the caller's
                // original smoothing mode.
                if (Radius > 0)
                {
                    SmoothingMode old = e.Graphics.SmoothingMode;
                    e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                    using (GraphicsPath path = GraphicsPathHelper.CreateRoundedRect(ClientRectangle, Radius, RoundStyle.Top, false))
                    {
                        e.Graphics.FillPath(brush, path);
                    }
                    e.Graphics.SmoothingMode = old;
                }
                else
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }

            if (Logo != null)
            {
                e.Graphics.DrawImage(Logo, IconRect);
            }

            // EndEllipsis cuts long titles with "..." so they never run into the right margin, and
            // the text is always vertically centred within TextRect.
            TextRenderer.DrawText(e.Graphics, Title, Font, TextRect, Color.White,
                (TextHorizontalCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Default)
                | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Builds an X cross in a 20x20 area offset 20px from the rectangle's top-left corner. Each
        /// diagonal is a separate closed figure one pixel wide (two lines one pixel apart), so
        /// filling the path draws both strokes.
        /// </summary>
        public static GraphicsPath CreateCloseFlagPath(Rectangle rect)
        {
            GraphicsPath path = new GraphicsPath();
            int x = rect.X + 20;
            int y = rect.Y + 20;
            int strokeWidth = 1;
            Point left_top = new Point(x, y);
            Point right_bottom = new Point(x + 20 - strokeWidth, y + 20);
            Point right_bottom_1 = new Point(x + 20, y + 20);
            Point left_top_1 = new Point(x + strokeWidth, y);
            Point right_top = new Point(x + 20, y);
            Point left_bottom = new Point(x + strokeWidth, y + 20);
            Point left_bottom_1 = new Point(x, y + 20);
            Point right_top_1 = new Point(x + 20 - strokeWidth, y);
            path.AddLine(left_top, right_bottom);
            path.AddLine(right_bottom_1, left_top_1);
            path.CloseFigure();
            path.AddLine(right_top, left_bottom);
            path.AddLine(left_bottom_1, right_top_1);
            path.CloseFigure();
            return path;
        }

        protected override void WndProc(ref Message m)
        {

            base.WndProc(ref m);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        private bool WmNcHitTest(ref Message m)
        {
            int value = m.LParam.ToInt32();
            int x = Gdu.WinFormUI.Win32.WinAPI.LOWORD(value);
            int y = Gdu.WinFormUI.Win32.WinAPI.HIWORD(value);
            Point point = this.PointToClient(new Point(x, y));
            if (IconRect.Contains(point))
            {
                m.Result = new IntPtr(Gdu.WinFormUI.Win32.WinAPI.HTCAPTION);
                return true;
            }
            else if (CloseButtonRect.Contains(point))
            {
                CloseButtonBackground = Color.Red;
                return true;
            }
            else
            {
                CloseButtonBackground = Color.Empty;
                m.Result = new IntPtr(Gdu.WinFormUI.Win32.WinAPI.HTCLIENT);
                return true;
            }
        }

        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this window and its children off-screen in one
        /// pass. It is left out in design mode, so the designer draws the control normally.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!DesignMode) cp.ExStyle |= Gdu.WinFormUI.Win32.WinAPI.WS_EX_COMPOSITED;
                return cp;
            }
        }
    }
}

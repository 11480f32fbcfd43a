/*
 * Draws the whole face of a button in OnPaint instead of leaving it to the base Button. The mouse
 * overrides keep hover and pressed flags and invalidate on each change, so OnPaint can pick a
 * shade from them. OnPaint gets the fill from FillColor: MainColor first, then a colour chosen by
 * Style, then the theme's PrimaryColor. It fills and outlines a path from CreateShape, then hands
 * over to PaintContent, which places the icon and text. The text colour comes through
 * TextPaintColor the same way, and an icon drawn from a path is filled in that same colour.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DRAVOFEN.UI.Theme;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// Gives the outline of a button's fore icon inside the rectangle it is drawn in.
    /// </summary>
    public delegate GraphicsPath ButtonForePathGetter(Rectangle rect);

    /// <summary>
    /// A Button painted by its Style: a fill (MainColor, or the style's colour from CustomTheme
    /// or the default skin) lighter when hovered and darker when pressed, in a shape (Circle an
    /// ellipse, Rounded and radius_skin a pill, others RoundedRadius corners), a BorderColor
    /// outline, then the fore icon (ForeImage, or the ForePathGetter outline) placed by
    /// ForePathAlign and the text in TextFont and TextColor.
    /// </summary>
    public class DravofenButton : Button
    {
        /// <summary>
        /// Fixed fills for the Student and Gray styles and the Gray text colour; they do not follow
        /// CustomTheme.
        /// </summary>
        private static readonly Color StudentColor = Color.FromArgb(84, 180, 239);
        private static readonly Color GrayColor = Color.FromArgb(235, 235, 235);
        private static readonly Color GrayTextColor = Color.FromArgb(102, 102, 102);

        private DravofenButtonStyle m_Style;
        /// <summary>
        /// Set between MouseEnter and MouseLeave; OnPaint reads it to lighten the fill or add a
        /// white wash.
        /// </summary>
        private bool m_Hover;
        /// <summary>
        /// True only while a left-button press is down; a press with any other button sets it
        /// false.
        /// </summary>
        private bool m_Pressed;

        public DravofenButton()
        {
            // UserPaint makes OnPaint the only painter, double buffering avoids flicker, and
            // ResizeRedraw repaints everything on resize because the shape and the layout depend
            // on the size.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            // By default the icon is centred in the button.
            ForePathAlign = ButtonImageAlignment.Center;
        }

        public DravofenButtonStyle Style
        {
            get { return m_Style; }
            // Only Style repaints when it is set; the other appearance properties show their
            // change on the next repaint.
            set
            {
                m_Style = value;
                Invalidate();
            }
        }

        /// <summary>
        /// An explicit fill that overrides whatever Style would choose; Color.Empty, the default,
        /// lets Style decide.
        /// </summary>
        public Color MainColor { get; set; }

        public Color TextColor { get; set; }

        public Font TextFont { get; set; }

        public Color BorderColor { get; set; }

        /// <summary>
        /// Corner size in pixels, which CreateShape treats as a diameter; 0 gives square corners
        /// except for Rounded and radius_skin.
        /// </summary>
        public int RoundedRadius { get; set; }

        public Image ForeImage { get; set; }

        /// <summary>
        /// Size to draw ForeImage at; an empty size keeps the image's own size.
        /// </summary>
        public Size ForeImageSize { get; set; }

        public ButtonImageAlignment ForePathAlign { get; set; }

        /// <summary>
        /// Called on each paint with the icon's rectangle; the returned path is disposed after
        /// filling. It is used only when ForeImage is null.
        /// </summary>
        public ButtonForePathGetter ForePathGetter { get; set; }

        /// <summary>
        /// Icon box size for the path getter; an empty size means no icon is drawn.
        /// </summary>
        public Size ForePathSize { get; set; }

        /// <summary>
        /// Gap between icon and text; it is dropped when there is no text.
        /// </summary>
        public int SpaceBetweenPathAndText { get; set; }

        /// <summary>
        /// The theme whose PrimaryColor fills the colour styles; null uses the default skin.
        /// </summary>
        public DefaultSkin CustomTheme { get; set; }

        /// <summary>
        /// Opt-in; no focus rectangle is drawn unless this is true.
        /// </summary>
        public bool DrawFocusRect { get; set; }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            m_Hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            m_Hover = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left-button press shows the pressed shade.
            m_Pressed = e.Button == MouseButtons.Left;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Any button release clears the pressed state.
            m_Pressed = false;
            Invalidate();
        }

        private Color PrimaryColor
        {
            // Without a CustomTheme, a new DefaultSkin is made on every read, so its constructor
            // colour applies.
            get { return (CustomTheme ?? new DefaultSkin()).PrimaryColor; }
        }

        private Color FillColor
        {
            get
            {
                // An explicit MainColor wins over every style, the unfilled ones included.
                if (!MainColor.IsEmpty)
                    return MainColor;
                switch (m_Style)
                {
                    case DravofenButtonStyle.Secondary:
                        return Color.White;
                    case DravofenButtonStyle.Gray:
                        return GrayColor;
                    case DravofenButtonStyle.Student:
                        return StudentColor;
                    case DravofenButtonStyle.Transparent:
                    case DravofenButtonStyle.Icon:
                    case DravofenButtonStyle.v2:
                    case DravofenButtonStyle.Flat:
                        // Empty means no fill of its own; OnPaint then paints only a faint white
                        // wash on hover or press.
                        return Color.Empty;
                    default:
                        // Primary, Custom, Fill, Radius, Rounded, radius_skin and Circle all fill
                        // with the theme colour.
                        return PrimaryColor;
                }
            }
        }

        private Color TextPaintColor
        {
            get
            {
                if (!TextColor.IsEmpty)
                    return TextColor;
                switch (m_Style)
                {
                    case DravofenButtonStyle.Secondary:
                        return PrimaryColor;
                    case DravofenButtonStyle.Gray:
                        return GrayTextColor;
                    default:
                        // Any non-empty fill, including a MainColor, gets white text; styles with
                        // no fill use the control's ForeColor.
                        return FillColor.IsEmpty ? ForeColor : Color.White;
                }
            }
        }

        /// <summary>
        /// RoundedRadius is the corner's diameter, so a RoundedRadius equal to the height gives a
        /// pill.
        /// </summary>
        private GraphicsPath CreateShape(Rectangle rect)
        {
            // The ellipse fills the whole rectangle, so a button that is not square gets an oval.
            if (m_Style == DravofenButtonStyle.Circle)
            {
                var path = new GraphicsPath();
                path.AddEllipse(rect);
                return path;
            }
            int radius = RoundedRadius;
            // Rounded and radius_skin with no RoundedRadius use the height; for example, a 33px
            // button has a rect height of 32, which gives radius 32 and 16px corners, a pill.
            if (radius <= 0 && (m_Style == DravofenButtonStyle.Rounded || m_Style == DravofenButtonStyle.radius_skin))
                radius = rect.Height;
            // Halved before the call, so RoundedRadius 10 passes 5; a non-positive value gives
            // square corners through RoundStyle.None.
            return GraphicsPathHelper.CreateRoundedRect(rect, radius / 2, radius > 0 ? RoundStyle.All : RoundStyle.None, false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // One pixel smaller than the control so the outline's right and bottom edges are not
            // cut off.
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            Color fill = FillColor;
            // Disabled greys a real fill first; otherwise pressed darkens it by 5% and hover
            // lightens it by 30%, so pressing while hovering shows the darker shade. A style with
            // no fill gets only a white wash, alpha 60 when pressed and 30 when hovered.
            if (!Enabled && !fill.IsEmpty)
                fill = Color.FromArgb(200, 200, 200);
            else if (m_Pressed && !fill.IsEmpty)
                fill = ControlPaint.Dark(fill, 0.05f);
            else if (m_Hover && !fill.IsEmpty)
                fill = ControlPaint.Light(fill, 0.3f);
            else if ((m_Hover || m_Pressed) && fill.IsEmpty)
                fill = Color.FromArgb(m_Pressed ? 60 : 30, Color.White);

            // The same path is used for the fill and the outline, so both share one shape.
            using (GraphicsPath shape = CreateShape(rect))
            {
                if (!fill.IsEmpty)
                {
                    using (var brush = new SolidBrush(fill))
                    {
                        g.FillPath(brush, shape);
                    }
                }
                // Secondary falls back to a PrimaryColor border; other styles draw an outline only
                // when BorderColor is set.
                Color border = BorderColor.IsEmpty && m_Style == DravofenButtonStyle.Secondary ? PrimaryColor : BorderColor;
                if (!border.IsEmpty)
                {
                    using (var pen = new Pen(border))
                    {
                        g.DrawPath(pen, shape);
                    }
                }
            }

            // Drawn after the shape so the icon and text sit on top of the fill.
            PaintContent(g);

            // Needs both the DrawFocusRect opt-in and the system focus-cue setting; the rectangle
            // sits 3px inside the edge.
            if (DrawFocusRect && Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -3, -3));
        }

        /// <summary>
        /// Center puts the icon in the middle (above the text when TextImageRelation is
        /// ImageAboveText), Left at the left edge before the text, LeftWithText just left of the
        /// centred text; SpaceBetweenPathAndText separates icon and text.
        /// </summary>
        private void PaintContent(Graphics g)
        {
            // TextFont falls back to the control's Font when it is null.
            Font font = TextFont ?? Font;
            // A disabled button uses the system grey text colour whatever its style.
            Color textColor = Enabled ? TextPaintColor : SystemColors.GrayText;
            // The icon size is ForeImage's, or ForeImageSize when that is set; failing that it is
            // ForePathSize when a path getter exists, otherwise empty, which gives a text-only
            // layout.
            Size iconSize = ForeImage != null ? (ForeImageSize.IsEmpty ? ForeImage.Size : ForeImageSize)
                : ForePathGetter != null ? ForePathSize : Size.Empty;
            Rectangle textRect = ClientRectangle;
            // The default flags come from TextAlign; the icon layouts below may replace both the
            // text rectangle and these flags.
            TextFormatFlags flags = TextFlags(TextAlign);

            if (!iconSize.IsEmpty)
            {
                // Measured only when there is text; the size is needed to centre icon and text as
                // one group.
                Size textSize = string.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, font);
                // No gap without text, so a lone icon is centred correctly.
                int space = textSize.IsEmpty ? 0 : SpaceBetweenPathAndText;
                Rectangle iconRect;
                if (ForePathAlign == ButtonImageAlignment.Left)
                {
                    // The icon sits 4px inside the left padding and is centred vertically; the
                    // text takes the remaining width and still follows TextAlign.
                    iconRect = new Rectangle(Padding.Left + 4, (Height - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
                    textRect = new Rectangle(iconRect.Right + space, 0, Width - iconRect.Right - space, Height);
                }
                else if (ForePathAlign == ButtonImageAlignment.LeftWithText)
                {
                    // Centres icon, gap and text as one group; for example, width 100, icon 16,
                    // space 6 and text 50 give left = 14, so the icon spans 14 to 30 and the text
                    // starts at 36.
                    int left = (Width - iconSize.Width - space - textSize.Width) / 2;
                    iconRect = new Rectangle(left, (Height - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
                    textRect = new Rectangle(iconRect.Right + space, 0, textSize.Width, Height);
                    // Single line so the text stays within its measured width.
                    flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
                }
                else if (TextImageRelation == TextImageRelation.ImageAboveText && !textSize.IsEmpty)
                {
                    // Stacks icon over text; for example, height 80, icon 24, space 4 and text 20
                    // give top = 16, so the icon spans 16 to 40 and the text starts at 44.
                    int top = (Height - iconSize.Height - space - textSize.Height) / 2;
                    iconRect = new Rectangle((Width - iconSize.Width) / 2, top, iconSize.Width, iconSize.Height);
                    textRect = new Rectangle(0, iconRect.Bottom + space, Width, textSize.Height);
                    flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine;
                }
                else
                {
                    // Otherwise the icon is centred in the control and the text is laid out over
                    // the full client area by TextAlign.
                    iconRect = new Rectangle((Width - iconSize.Width) / 2, (Height - iconSize.Height) / 2, iconSize.Width, iconSize.Height);
                }

                if (ForeImage != null)
                {
                    g.DrawImage(ForeImage, iconRect);
                }
                else
                {
                    // The getter's path is made for this paint and disposed; it is filled in the
                    // text colour, so it follows the enabled state and the style.
                    using (GraphicsPath icon = ForePathGetter(iconRect))
                    using (var brush = new SolidBrush(textColor))
                    {
                        g.FillPath(brush, icon);
                    }
                }
            }

            // Text is drawn last, over the fill and the icon.
            if (!string.IsNullOrEmpty(Text))
                TextRenderer.DrawText(g, Text, font, textRect, textColor, flags);
        }

        /// <summary>
        /// Maps ContentAlignment to TextRenderer flags on top of word wrap and ellipsis;
        /// MiddleCenter and any unlisted value centre both ways.
        /// </summary>
        private static TextFormatFlags TextFlags(ContentAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                    // Left and Top are the zero-valued flags, so TopLeft adds nothing.
                    return flags;
                case ContentAlignment.TopCenter:
                    return flags | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.TopRight:
                    return flags | TextFormatFlags.Right;
                case ContentAlignment.MiddleLeft:
                    return flags | TextFormatFlags.VerticalCenter;
                case ContentAlignment.MiddleRight:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.Right;
                case ContentAlignment.BottomLeft:
                    return flags | TextFormatFlags.Bottom;
                case ContentAlignment.BottomCenter:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                case ContentAlignment.BottomRight:
                    return flags | TextFormatFlags.Bottom | TextFormatFlags.Right;
                default:
                    return flags | TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter;
            }
        }
    }
}

// Stand-in for Gdu.WinFormUI.GMForm (the library is not to be had), the skinned form base. Here
// it is a plain Form with the system frame; its skin options are plain properties. Resizable
// switches a sizable frame to a fixed one. A form set to FormBorderStyle.None gets the library's
// own caption: a strip at the top with the icon and title that moves the form, and a close box.
// Setting Opacity to the value it has changes nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gdu.WinFormUI
{
    public class GMForm : Form
    {
        private const int CaptionHeight = 34;

        private bool m_Resizable = true;
        private int m_BorderWidth;
        private Point m_DragStart;
        private bool m_Dragging;

        public GMForm()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            IconSize = new Size(16, 16);
            IconLeftMargin = 6;
            ShadowColor = Color.FromArgb(64, 64, 64);
        }

        public bool Resizable
        {
            get { return m_Resizable; }
            set
            {
                m_Resizable = value;
                if (!value && FormBorderStyle == FormBorderStyle.Sizable)
                    FormBorderStyle = FormBorderStyle.FixedSingle;
                else if (value && FormBorderStyle == FormBorderStyle.FixedSingle)
                    FormBorderStyle = FormBorderStyle.Sizable;
            }
        }

        /// <summary>
        /// Width of the frame a borderless form draws around its client area, in ShadowColor.
        /// </summary>
        public int BorderWidth
        {
            get { return m_BorderWidth; }
            set
            {
                m_BorderWidth = value;
                PerformLayout();
                Invalidate();
            }
        }

        public Color ShadowColor { get; set; }

        public int ShadowWidth { get; set; }

        public int SideResizeWidth { get; set; }

        public int Radius { get; set; }

        public Size IconSize { get; set; }

        /// <summary>
        /// The form's opacity; setting the value it already has changes nothing, as in .NET (Mono
        /// restyles the window every time, and a form that sets it while building its window
        /// styles would recurse).
        /// </summary>
        public new double Opacity
        {
            get { return base.Opacity; }
            set
            {
                if (value != base.Opacity)
                    base.Opacity = value;
            }
        }

        public int IconLeftMargin { get; set; }

        private bool OwnCaption
        {
            get { return FormBorderStyle == FormBorderStyle.None; }
        }

        private Rectangle CloseBoxRect
        {
            get { return new Rectangle(ClientSize.Width - m_BorderWidth - CaptionHeight, m_BorderWidth, CaptionHeight, CaptionHeight); }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                if (!OwnCaption)
                    return rect;
                int top = m_BorderWidth + CaptionHeight;
                return new Rectangle(rect.X + m_BorderWidth, rect.Y + top,
                    Math.Max(0, rect.Width - 2 * m_BorderWidth), Math.Max(0, rect.Height - top - m_BorderWidth));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!OwnCaption)
                return;
            if (m_BorderWidth > 0)
            {
                using (var pen = new Pen(ShadowColor, m_BorderWidth))
                {
                    e.Graphics.DrawRectangle(pen, m_BorderWidth / 2, m_BorderWidth / 2, ClientSize.Width - m_BorderWidth, ClientSize.Height - m_BorderWidth);
                }
            }
            int textLeft = m_BorderWidth + IconLeftMargin;
            if (ShowIcon && Icon != null && IconSize.Width > 0)
            {
                e.Graphics.DrawIcon(Icon, new Rectangle(textLeft, m_BorderWidth + (CaptionHeight - IconSize.Height) / 2, IconSize.Width, IconSize.Height));
                textLeft += IconSize.Width + IconLeftMargin;
            }
            var textRect = new Rectangle(textLeft, m_BorderWidth, CloseBoxRect.Left - textLeft, CaptionHeight);
            TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (ControlBox)
            {
                Rectangle box = CloseBoxRect;
                box.Inflate(-12, -12);
                using (var pen = new Pen(ForeColor, 2))
                {
                    e.Graphics.DrawLine(pen, box.Left, box.Top, box.Right, box.Bottom);
                    e.Graphics.DrawLine(pen, box.Right, box.Top, box.Left, box.Bottom);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (OwnCaption && e.Button == MouseButtons.Left && e.Y < m_BorderWidth + CaptionHeight && !CloseBoxRect.Contains(e.Location))
            {
                m_Dragging = true;
                m_DragStart = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (m_Dragging)
                Location = new Point(Location.X + e.X - m_DragStart.X, Location.Y + e.Y - m_DragStart.Y);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            m_Dragging = false;
            if (OwnCaption && ControlBox && e.Button == MouseButtons.Left && CloseBoxRect.Contains(e.Location))
                Close();
        }
    }
}

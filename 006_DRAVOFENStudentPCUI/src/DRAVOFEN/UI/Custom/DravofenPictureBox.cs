/*
 * PictureBox with the panel's BorderPainter fill and border: the rounded fill goes in the
 * background pass before the image, and the border is drawn after base.OnPaint paints the image,
 * so it sits on top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// A PictureBox with the same rounded fill and border as DravofenPanel: the fill goes under
    /// the image, the border over it.
    /// </summary>
    public class DravofenPictureBox : PictureBox
    {
        public DravofenPictureBox()
        {
        }

        public DravofenPictureBox(IContainer container)
        {
            // Adding itself to the container means the container disposes it together with the
            // form's other components.
            container.Add(this);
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
            // BackColor is painted first, then the rounded fill over it.
            BorderPainter.PaintRoundedBack(e.Graphics, ClientRectangle, Radius, RoundStyle, RadiusBackColor);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after the image, so it is not covered.
            BorderPainter.PaintBorder(e.Graphics, ClientRectangle, BorderType, BorderColor, BorderLineStyle, BorderWidth, Radius, RoundStyle);
        }
    }
}

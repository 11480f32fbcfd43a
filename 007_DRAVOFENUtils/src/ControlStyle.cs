using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DRAVOFEN.Utils
{
    public class ControlStyle
    {
        /// <summary>
        /// Disables every control of the collection and every control inside them, so they stay
        /// disabled when a parent is enabled again.
        /// </summary>
        public void SetEnable(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                control.Enabled = false;
                SetEnable(control.Controls);
            }
        }

        /// <summary>
        /// Replaces the picture box's image with a grey copy of it.
        /// </summary>
        public void SetPictureBoxImageToGray(PictureBox pictureBox)
        {
            var image = pictureBox.Image;
            if (image == null)
                return;
            var gray = new Bitmap(image.Width, image.Height);
            var matrix = new ColorMatrix(new[]
            {
                new[] { .3f, .3f, .3f, 0, 0 },
                new[] { .59f, .59f, .59f, 0, 0 },
                new[] { .11f, .11f, .11f, 0, 0 },
                new float[] { 0, 0, 0, 1, 0 },
                new float[] { 0, 0, 0, 0, 1 }
            });
            using (var attributes = new ImageAttributes())
            using (var g = Graphics.FromImage(gray))
            {
                attributes.SetColorMatrix(matrix);
                g.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
            pictureBox.Image = gray;
        }
    }
}

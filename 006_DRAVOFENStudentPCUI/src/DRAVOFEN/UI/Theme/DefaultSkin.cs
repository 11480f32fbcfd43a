using System.Drawing;

namespace DRAVOFEN.UI.Theme
{
    /// <summary>
    /// The controls' default theme. A DravofenButton fills with PrimaryColor unless it is given
    /// its own colour or theme.
    /// </summary>
    public class DefaultSkin
    {
        public DefaultSkin()
        {
            PrimaryColor = Color.FromArgb(22, 155, 213);
        }

        public Color PrimaryColor { get; set; }
    }
}

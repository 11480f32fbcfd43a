// Stand-in for the Gdu.WinFormUI skin library's enums (the library is not to be had). Only the
// values the callers name.
namespace Gdu.WinFormUI
{
    /// <summary>
    /// How a control draws its border. Outline is also written OutLine by the callers.
    /// </summary>
    public enum ButtonBorderType
    {
        None,
        Rectangle,
        Bottom,
        Ellipse,
        Fixed3D,
        Outline,
        OutLine = Outline
    }

    /// <summary>
    /// Where a button puts its fore image: at its left edge, in its centre, or just left of its
    /// centred text.
    /// </summary>
    public enum ButtonImageAlignment
    {
        Left,
        Center,
        LeftWithText
    }

    public enum RollingBarStyle
    {
        ChromeOneQuarter
    }
}

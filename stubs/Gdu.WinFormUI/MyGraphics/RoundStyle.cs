// Stand-in for Gdu.WinFormUI.MyGraphics.RoundStyle (the library is not to be had): which corners
// of a rectangle are rounded. Round is also written for All by the callers.
namespace Gdu.WinFormUI.MyGraphics
{
    public enum RoundStyle
    {
        None,
        All,
        Top,
        Round = All
    }
}

// Stand-in for CSkin's CCWin.SkinClass.RoundStyle (CSkin is not to be had): whether a skinned
// control rounds its corners.
namespace CCWin.SkinClass
{
    public enum RoundStyle
    {
        None,
        All
    }
}

// Stand-in for CSkin's CCWin.TitleType (CSkin is not to be had): how a skinned form draws its
// title.
namespace CCWin
{
    public enum TitleType
    {
        None,
        EffectTitle
    }
}

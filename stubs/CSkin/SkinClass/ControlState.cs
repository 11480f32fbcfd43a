// Stand-in for CSkin's CCWin.SkinClass.ControlState (CSkin is not to be had): the mouse state a
// skinned control paints.
namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed
    }
}

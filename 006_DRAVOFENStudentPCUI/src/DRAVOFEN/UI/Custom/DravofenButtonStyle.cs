namespace DRAVOFEN.UI.Custom
{
    /// <summary>
    /// A DravofenButton's look. Primary, Fill, Radius, Rounded, radius_skin, Circle, Custom and
    /// Student fill with a colour; Secondary is white with a coloured border and text; Gray is a
    /// grey fill; Transparent, Icon, v2 and Flat have no fill of their own.
    /// </summary>
    public enum DravofenButtonStyle
    {
        Primary,
        Secondary,
        Custom,
        Fill,
        Flat,
        Gray,
        Icon,
        Transparent,
        Circle,
        Radius,
        Rounded,
        radius_skin,
        Student,
        v2
    }
}

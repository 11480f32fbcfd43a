/*
 * Enum of two version actions, with Check as 0 and Push as 1.
 */
namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    public enum VersionType
    {
        Check = 0,
        Push = 1
    }
}

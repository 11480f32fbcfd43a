/*
 * A version-check window that fixes the base dialog's mode to a user-started check.
 */
namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    /// <summary>
    /// 检查更新窗口：由用户发起的版本检查（<see cref="VersionType.Check"/>）
    /// </summary>
    public class UCCheckVersion : dlgCheckVersion
    {
        public UCCheckVersion() : base(VersionType.Check)
        {
        }
    }
}

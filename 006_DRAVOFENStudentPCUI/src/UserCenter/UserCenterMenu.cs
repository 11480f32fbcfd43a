/*
 * Five user-center menu entries, from MyInfo to Setting; an unset value equals MyInfo, value 0.
 */
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public enum UserCenterMenu
    {
        MyInfo,
        MyClass,
        VipCenter,
        Customer,
        Setting
    }
}

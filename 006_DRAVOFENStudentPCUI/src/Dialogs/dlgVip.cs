/*
 * Calls the inherited Show with the fixed texts "去开通" and "取消" and a true flag, and returns its
 * DialogResult.
 */
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    /// <summary>
    /// 会员提示：说明需要解锁的原因，OK（去开通）后由调用方转到开通会员页面
    /// </summary>
    public class dlgVip : ConfirmDialog
    {
        public new DialogResult Show(string msg)
        {
            return Show(msg, "去开通", "取消", true);
        }
    }
}

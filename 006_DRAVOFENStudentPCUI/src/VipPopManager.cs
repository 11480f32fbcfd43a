/*
 * Shows an unlock prompt for paid content or member features and, when the user answers OK, calls
 * the main form's LocationPayCode.
 */
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 用户弹窗提醒管理类
    /// </summary>
    public class VipPopManager : SingletonClass<VipPopManager>
    {
        /// <summary>
        /// 内容收费提示
        /// </summary>
        public void VipAlert(PopType type)
        {
            string str;
            switch (type)
            {
                // Only ContentCharge gets the content message; every other PopType falls back to
                // the member-feature message.
                case PopType.ContentCharge:
                    str = "内容资源需要解锁";
                    break;
                default:
                    str = "会员功能需要解锁";
                    break;
            }
          
            VipAlert(str);
        }

        /// <summary>
        /// 弹出提示框选择充值购买
        /// </summary>
        public void VipAlert(string msg)
        {
            var dlgVip = new dlgVip();
            var r=dlgVip.Show(msg);
          
            // Any result other than OK closes the prompt with no further action.
            if (r == DialogResult.OK)
            {
                App.MainForm.LocationPayCode();
            }
        }
    }
}

/*
 * Hosts the user center: a left column with the login name, head image and menu items, and a
 * content panel that shows one page at a time. Each menu click that opens a page clears the
 * selection of every menu item and replaces the content with a fresh page instance, so page state
 * is not kept between visits. On load the my-info page is shown and its menu item is marked
 * selected. The clear-cache item only asks for confirmation and wipes task data, without changing
 * the page or the selection.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.IServer;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Student.PC.Core.Model;
using DRAVOFEN.Student.PC.Core.Utils;
using DRAVOFEN.Student.PC.UI.Properties;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class UserMain : View2
    {
        /// <summary>
        /// 用户中心 构造函数
        /// </summary>
        public UserMain() {
            InitializeComponent();
        }

        /// <summary>
        /// 用户中心 加载完成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserMain_Load(object sender, EventArgs e) {
            //头像、名称
            this.lbName.Text = SingletonClass<SystemManager>.Instance.CurrentLogin.Name;
            this.picHeadImage.Image = App.UserHeadImage;

            // Passes the my-info menu as sender so the same path as a click runs; SetChoice
            // follows it because that path clears every item's selection, and the reverse order
            // would leave nothing selected.
            ucMyInfo_Click(this.ucMyInfo, e);
            ucMyInfo.SetChoice(true);
        }

        /// <summary>
        /// 添加UserControl
        /// </summary>
        /// <param name="uc"></param>
        private void AddControl(UserControl uc) {
            // Removing the previous page first keeps exactly one page filling the panel.
            this.pnlContent.Controls.Clear();
            uc.Dock = DockStyle.Fill;
            this.pnlContent.Controls.Add(uc);
        }

        #region 菜单选择响应

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbUpdatePWD_Click(Object sender, EventArgs e) {
            this.SetMenuChoice(sender);
            this.AddControl(new ucUpdatePwd());            
        }

        /// <summary>
        /// 清除本地缓存数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbClean_Click(object sender, EventArgs e) {
            // Nothing is cleared unless the dialog returns OK; cancelling leaves the cached task
            // data as it is.
            if (ConfirmDialog.Show("提示", "是否确认清除本地缓存数据？", 425, 284) == DialogResult.OK) {
                SingletonClass<TaskManager>.Instance.CleanAll();
                TipDialog.Show("清除缓存成功!", 504, 406);
            }
        }

        /// <summary>
        /// 个人信息查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucMyInfo_Click(object sender, EventArgs e) {
            this.SetMenuChoice(sender);
            this.AddControl(new ucMyInfo());
        }

        /// <summary>
        /// 关于我们
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucAbout_Click(object sender, EventArgs e) {
            this.SetMenuChoice(sender);
            this.AddControl(new ucAbout());
        }

        #endregion

        /// <summary>
        /// 设置菜单被选中
        /// </summary>
        /// <param name="sender"></param>
        private void SetMenuChoice(object sender) {
            // Sets every ucCenterMenu child to unselected, the sender included; other controls in
            // the list are skipped.
            foreach (var c in this.pnlMenuList.Controls) {
                ucCenterMenu ccm = c as ucCenterMenu;
                if (ccm != null) ccm.SetChoice(false);
            }
        }
    }
}

/*
 * UserMain is a user-center view with a left menu of UcCenterMenu items and a right area whose
 * content panel shows one page at a time. Each menu handler highlights its own item through
 * SetMenuChoice and then swaps in a new page through AddControl, which also shows or hides the top
 * navigation bar. OnActive first puts up the waiting page, then LocationMenu opens the page chosen
 * by an earlier SetMenu call, and finally the user's name, VIP image and head image are filled in
 * from App.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class UserMain : View2
    {
        public UserMain()
        {
            InitializeComponent();

        }

        /// <summary>
        /// 当激活的时候
        /// </summary>
        protected override void OnActive()
        {
            base.OnActive();
            // Shown first so the content panel is never empty; if curMenu matches none of
            // LocationMenu's cases, the waiting page stays.
            showWaiting();
            this.LocationMenu();
            var curUser = App.CurUser;
            this.lbName.Text = DRAVOFEN.Utils.MIVOTOUtils.getStringofGivenLength(curUser.Name, 8);
            // Centres the name and VIP icon by giving the label a left margin of half the free
            // width, e.g. (217 - 50 - 22) / 2 = 72; it must follow setting Text because the
            // AutoSize label's width changes with it.
            this.lbName.Margin = new Padding((this.flowLayoutPanel1.Width - this.lbName.Width - this.picVip.Width) / 2, 0, 0, 0);
            picVip.Image = App.UserVipImage;
            this.picHeadImage.Image = App.UserHeadImage;
        }

        //等待界面
        DRAVOFEN.Student.PC.UI.Pages.PageWait _waiting;
        private void showWaiting()
        {
            // The waiting page is created once and reused on every activation.
            if (_waiting == null)
            {
                _waiting = AppHelper.Waiting();
            }
            _waiting.Visible = true;
            this.pnlContent.Controls.Clear();
            this.pnlContent.Controls.Add(_waiting);
        }

        public void AddControl(UserControl uc, string navPath = "")
        {
            this.pnlContent.Controls.Clear();
            uc.Dock = DockStyle.Fill;
            this.pnlContent.Controls.Add(uc);
            // A non-empty navPath shows the top bar with padded content; an empty one hides the
            // bar and lets the page fill the panel.
            if (!string.IsNullOrEmpty(navPath))
            {
                this.pnlTop.Visible = true;
                this.lbNavigation.Text = navPath;
                this.pnlContent.Padding = new Padding(50, 40, 50, 0);
            }
            else
            {
                this.pnlTop.Visible = false;
                this.pnlContent.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// 重置菜单
        /// </summary>
        /// <param name="sender"></param>
        private void SetMenuChoice(object sender)
        {

            this.pnlContent.Padding = new Padding(50, 40, 50, 0);
            //清除选择状态
            foreach (var item in this.pnlMenuList.Controls)
            {
                var m = item as UcCenterMenu;
                if (m != null)
                {
                    m.SetChoice(false);
                }
            }
            var s = sender as UcCenterMenu;
            if (s != null)
            {
                s.SetChoice(true);
            }
        }

        private void ucMyInfo_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmMyInfo(), "我的信息");
        }

        public void ucAbout_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmSetting(), "设置");

        }

        private void ucClass_Menu_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmMyClass(), "我的班级");

        }

        private void ucVIP_Menu_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmVIPCenter(this), "");
        }

        private void ucCustomer_Menu_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmAbout(), "客服中心");

        }
        private UserCenterMenu curMenu;
        private int progress;

        /// <summary>
        /// A null ucMenu changes nothing, and a null progress keeps the previous progress value.
        /// </summary>
        public void SetMenu(UserCenterMenu? ucMenu = null, int? progress = null)
        {
            if (ucMenu == null)
            {
                return;
            }
            else
            {
                curMenu = (UserCenterMenu)ucMenu;
                if (progress != null)
                {
                    this.progress = (int)progress;
                }
            }
        }

        private void LocationMenu()
        {
            switch (curMenu)
            {
                case UserCenterMenu.MyInfo:
                    this.ucMyInfo_Click(ucMyInfo, null);
                    break;
                case UserCenterMenu.VipCenter:
                    this.ucVIP_Menu_Click(ucVIP, null);
                    // With progress 2, the VIP page just added is replaced by FrmVipCode while the
                    // VIP item stays selected.
                    if (progress == 2)
                    {
                        this.AddControl(new UserCenter.FrmVipCode(this), "");
                    }
                    break;
                case UserCenterMenu.Customer:
                    this.ucCustomer_Menu_Click(ucCustomer, null);
                    break;
                default:
                    break;
            }
        }

        private void ucStudyLog_Menu_Click(object sender, EventArgs e)
        {
            this.SetMenuChoice(sender);
            this.AddControl(new UserCenter.FrmStudyLog(), "学习记录");
            // Overrides the 50,40,50,0 padding that AddControl set for the non-empty path, so the
            // top bar shows but the page has no padding.
            this.pnlContent.Padding = new Padding(0);
        }
    }
}

/*
 * Hosts the student client's main window: a borderless, draggable frame whose title bar carries
 * the navigation buttons and user info, and whose central panel shows one page at a time through a
 * SingletonViewContainer. The constructor runs the login dialog first and ends the process unless
 * it returns OK, then may offer a recommended VIP membership on a background task. Each navigation
 * handler clears the button highlights, highlights its sender, refreshes the user name and VIP
 * badge, and asks the container for the page type. The container's PageChanged event decides
 * whether the title bar and footer are visible for each page. ProcessCmdKey watches every
 * keystroke for a start chord followed by a fixed key sequence and raises GodKeyPress when it
 * completes.
 */
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    public class WorkingForm : Form
    {
        /// <summary>
        /// Built over pnlMain in the constructor, so InitializeComponent must run before it; public
        /// so other code can switch pages directly.
        /// </summary>
        public SingletonViewContainer SingleViewContainer;

        /// <summary>
        /// Read only by GoHome; set by the task and free-study buttons, while the other navigation
        /// buttons leave it unchanged.
        /// </summary>
        public TaskType CurMode = TaskType.Task;
        /// <summary>
        /// Keys expected after the Ctrl+Shift+Tilde chord, matched one per keystroke in this order.
        /// </summary>
        private readonly Keys[] godModeKeyPwd = new[]
        {
            Keys.D1,
            Keys.D2,
            Keys.D3,
            Keys.Q,
            Keys.A,
            Keys.Z
        };
        /// <summary>
        /// Position reached in godModeKeyPwd; -1 means no sequence is in progress.
        /// </summary>
        private int godModeKeyPwdIndex = -1;

        public WorkingForm()
        {
            InitializeComponent();

            this.DoubleBuffered = true;

            //设置最大化时窗体的大小为操作系统的工作区
            this.MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            //构造View容器
            SingleViewContainer = new SingletonViewContainer(this.pnlMain);
            SingleViewContainer.PageChanged += SingleViewContainer_PageChanged;

            Login login = new Login();
            // Shown modally inside the constructor, so the main window is not created until login
            // finishes; any result other than OK exits the whole process.
            if (login.ShowDialog() != DialogResult.OK)
            {
                Environment.Exit(0);
            }

            // The offer is only requested for users with a VIP record of type Normal; the request
            // runs on a pool thread so the constructor is not held up by it.
            if (App.CurUser.VIP != null && App.CurUser.VIP.VipType == VipType.Normal)
            {
                //是普通会员，尝试获取推荐vip
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    //请求获取vip信息

                    if (AccountManager.Instance.RecommendVip(out var resp) && resp.Content != null)
                    {

                        // Payment and the VIP refresh only happen when the user confirms this
                        // dialog.
                        if (TipDialog.Show($"欢迎使用爱老师智能学习平台，恭喜您获得了{resp.Content.Title}会员，马上与爱老师一起开启新的英语学习之旅吧！", 504, 406) == DialogResult.OK)
                        {
                            //领取vip
                            AccountManager.Instance.PayOrder(resp.Content.ID);
                            //刷新
                            AccountManager.Instance.GetUserVip();
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 回到首页
        /// </summary>
        public void GoHome()
        {
            // Only Default and Task have a home page; any other mode leaves the current page in
            // place.
            switch (CurMode)
            {
                case TaskType.Default:
                    App.ShowView<frmPracticeMain>(null);
                    break;
                case TaskType.Task:
                    App.ShowView<frmTaskMain>(null);
                    break;
            }
        }

        private void SingleViewContainer_PageChanged(object sender, SingletonViewContainer.PageChangedArgs e)
        {
            // Each page chooses whether the title bar and footer show, so a full-screen page can
            // hide both.
            this.titleBar.Visible = e.IsShowTitleBar;
            this.pnlFooter.Visible = e.IsShowFooterBar;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this window ends the application's message loop rather than only the form.
            Application.Exit();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Focus moves to the title bar before Close, which still passes through the
            // confirmation in WorkingForm_FormClosing.
            this.titleBar.Focus();
            this.Close();
        }

        /// <summary>
        /// 后门进入指定课程页面并停止上课
        /// </summary>
        internal event EventHandler GodKeyPress;

        //在<see cref="WorkingForm"/>及其子组件的按键消息事件里，可以获取到按键消息，以达到拦截的作用
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //跳转课件
            if (keyData == (Keys.Oemtilde | Keys.Shift | Keys.Control))//启动密钥 Ctrl+Shift+Tilde
            {
                // The start chord always restarts matching at 0, even in the middle of a sequence.
                godModeKeyPwdIndex = 0;
            }
            else if (godModeKeyPwdIndex >= 0)
            {
                // keyData carries modifier bits, so Shift+1 does not match D1; the exact
                // unmodified key is required.
                if (keyData.Equals(godModeKeyPwd[godModeKeyPwdIndex]))
                {
                    godModeKeyPwdIndex++;

                    // Example: chord, then 1, 2, 3, Q, A, Z raises the index to 6, equal to the
                    // array length, so the event fires once and matching goes back to idle.
                    if (godModeKeyPwdIndex == godModeKeyPwd.Length)//后门模式
                    {
                        GodKeyPress?.Invoke(this, EventArgs.Empty);
                        godModeKeyPwdIndex = -1;
                    }
                }
                else
                {
                    godModeKeyPwdIndex = -1; // reset the sequence if an invalid key is pressed
                }
            }

            // Keys are never consumed here; they always reach the base handling and the focused
            // control.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void picMax_Click(object sender, EventArgs e)
        {
            this.titleBar.Focus();
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
                // The icon shows the action the next click will take, so it is swapped on every
                // toggle.
                this.picMax.Image = Resources.RestoreNormlBack;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.picMax.Image = Resources.MaxNormlBack;
            }
        }

        private void picMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void skinBtnTask_Click(object sender, EventArgs e)
        {
            this.CurMode = TaskType.Task;
            SetNavButtonSelect(sender);
            ShowView<frmTaskMain>();
        }

        public void sbFreeStudy_Click(object sender, EventArgs e)
        {
            this.CurMode = TaskType.Default;
            SetNavButtonSelect(sender);
            ShowView<frmStudyMain>();
        }

        private void sbDeviceTest_Click(object sender, EventArgs e)
        {
            SetNavButtonSelect(sender);
            ShowView<PageDeviceTest>(v => { v.Dock = DockStyle.Fill; });
        }

        public void sbUserCenter_Click(object sender, EventArgs e)
        {
            SetNavButtonSelect(sender);
            ShowView<UserMain>(v => { v.SetMenu(UserCenterMenu.MyInfo); });
        }
        public void LocationPayCode()
        {
            // sbUserCenter is passed as the sender so the user-center button is highlighted as if
            // it had been clicked.
            SetNavButtonSelect(sbUserCenter);
            ShowView<UserMain>(v => { v.SetMenu(UserCenterMenu.VipCenter, 2); });
        }
        public void LocationCustomer()
        {
            SetNavButtonSelect(sbUserCenter);
            ShowView<UserMain>(v => { v.SetMenu(UserCenterMenu.Customer); });
        }

        private void CancelAllNavButtonSelect()
        {
            this.skinBtnTask.BackColor = Color.Transparent;
            this.sbFreeStudy.BackColor = Color.Transparent;
            this.sbDeviceTest.BackColor = Color.Transparent;
            this.sbUserCenter.BackColor = Color.Transparent;
        }

        private void SetNavButtonSelect(object sender)
        {
            this.CancelAllNavButtonSelect();
            // A sender that is not a Button still clears every highlight but sets none.
            var navButton = sender as Button;
            if (navButton != null)
            {
                navButton.BackColor = Color.FromArgb(59, 138, 245);
            }

            // Every navigation also refreshes the VIP badge and the shown user name.
            this.ShowStudent();
        }

        /// <summary>
        /// 切换WorkingForm的显示
        /// </summary>
        /// <typeparam name="T"><see cref="View2"/>的子类</typeparam>
        /// <param name="cancelEventArgs">是否取消切换，不为null时作用</param>
        /// <param name="showBeforeAction">新显示的页面获取焦点和显示作用</param>
        public void ShowView<T>(Action<T> showBeforeAction = null, CancelEventArgs cancelEventArgs = null) where T : View2, new()
        {
            // Defaults of null let callers skip the setup action and the cancel check.
            SingleViewContainer.ShowView<T>(showBeforeAction, cancelEventArgs);
        }

        private void lbExit_Click(object sender, EventArgs e)
        {
            if (ConfirmDialog.Show("提示", "确定要退出登录吗？", 425, 284) == DialogResult.OK)
            {
                // App.LoginOut is called only after the user confirms.
                App.LoginOut();
            }
        }

        private void WorkingForm_Load(object sender, EventArgs e)
        {
            // Clicking the task button on load sets CurMode to Task and opens the first page
            // through the same path as a user click.
            skinBtnTask.PerformClick();
            this.picHeadImage.Image = App.UserHeadImage;
        }

        public void ShowStudent()
        {
            // The label and image updates are handed to App.PostContext instead of being set
            // directly, as in ShowWaiting and HideWaiting.
            App.PostContext(() =>
            {
                this.picVip.Image = App.UserVipImage;
                // The name is cut by getStringofGivenLength with 6; a null user or name passes
                // null into it.
                this.lbCurUserName.Text = (App.CurUser?.Name).getStringofGivenLength(6);
            });
        }

        public void ShowWaiting()
        {
            App.PostContext(() =>
            {
                this.pnlWaiting.Visible = true;
                // pnlWaiting has the same location and size as pnlMain, so bringing it to the
                // front covers the current page.
                this.pnlWaiting.BringToFront();
            });
        }

        public void HideWaiting()
        {
            App.PostContext(() =>
            {
                this.pnlWaiting.Visible = false;
            });
        }

        private Point mouseOffset;
        private bool isDragging;

        private void titleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stored negated so it can be added to the screen cursor position: a press at
                // (100, 20) with the cursor later at screen (500, 300) puts the form at (400,
                // 280).
                mouseOffset = new Point(-e.X, -e.Y);
                isDragging = true;
            }
        }

        private void titleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point mousePos = Control.MousePosition;
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                // Runs on every move while the left button is held, so the window follows the
                // cursor.
                this.Location = mousePos;
            }
        }

        private void titleBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                isDragging = false;
            }
        }

        private void titleBar_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking only maximizes; restoring is left to the picMax button.
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void WorkingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A hidden form closes without asking.
            if (!Visible) return;
            if (ConfirmDialog.Show("提示", "确定要关闭吗？", 425, 284) != DialogResult.OK)
            {
                // Cancelling keeps the window open, so FormClosed and its Application.Exit do not
                // run.
                e.Cancel = true;
            }
        }

        private void btnClose_MouseHover(object sender, EventArgs e)
        {
            this.btnClose.BackColor = Color.IndianRed;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.BackColor = Color.Transparent;
        }

        private void picMax_MouseHover(object sender, EventArgs e)
        {
            this.picMax.BackColor = Color.FromArgb(82, 176, 239);
        }

        private void picMax_MouseLeave(object sender, EventArgs e)
        {
            this.picMax.BackColor = Color.Transparent;
        }

        private void picMin_MouseHover(object sender, EventArgs e)
        {
            this.picMin.BackColor = Color.FromArgb(82, 176, 239);
        }

        private void picMin_MouseLeave(object sender, EventArgs e)
        {
            this.picMin.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Container passed to the DravofenPictureBox constructors and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private TitleBar titleBar;
        public DravofenButton skinBtnTask;
        private DravofenButton sbFreeStudy;
        public DravofenButton sbDeviceTest;
        public DravofenButton sbUserCenter;
        private DravofenPictureBox picMin;
        private DravofenPictureBox picMax;
        private DravofenPictureBox btnClose;
        private Panel pnlBackGroud;
        private Panel pnlMain;
        private Panel pnlFooter;
        private UcVersion ucVersion1;
        private Label lbExit;
        private Label lb1;
        private PictureBox picVip;
        private Label lbCurUserName;
        private PictureBox picHeadImage;
        private Panel pnlWaiting;
        private DravofenPictureBox dravofenPictureBox1;
        private CommonLabel lblMsg;
        private FlowLayoutPanel flowLayoutPanel1;

        /// <summary>
        /// components is disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: the title bar docks at the top with the navigation buttons and
        /// window buttons, and the background panel fills the rest with pnlMain and pnlWaiting
        /// stacked at the same spot above the bottom-docked footer. Layout is suspended until every
        /// property is set, and the form starts borderless and maximized with a 2-pixel padding
        /// showing the form's back color.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkingForm));
            this.pnlBackGroud = new System.Windows.Forms.Panel();
            this.pnlWaiting = new System.Windows.Forms.Panel();
            this.lblMsg = new CommonLabel();
            this.dravofenPictureBox1 = new DravofenPictureBox(this.components);
            this.pnlMain = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.ucVersion1 = new UcVersion();
            this.titleBar = new TitleBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lbExit = new System.Windows.Forms.Label();
            this.lb1 = new System.Windows.Forms.Label();
            this.picVip = new System.Windows.Forms.PictureBox();
            this.lbCurUserName = new System.Windows.Forms.Label();
            this.picHeadImage = new System.Windows.Forms.PictureBox();
            this.sbUserCenter = new DravofenButton();
            this.sbFreeStudy = new DravofenButton();
            this.skinBtnTask = new DravofenButton();
            this.sbDeviceTest = new DravofenButton();
            this.picMin = new DravofenPictureBox(this.components);
            this.picMax = new DravofenPictureBox(this.components);
            this.btnClose = new DravofenPictureBox(this.components);
            this.pnlBackGroud.SuspendLayout();
            this.pnlWaiting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.titleBar.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBackGroud
            // 
            this.pnlBackGroud.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlBackGroud.Controls.Add(this.pnlWaiting);
            this.pnlBackGroud.Controls.Add(this.pnlMain);
            this.pnlBackGroud.Controls.Add(this.pnlFooter);
            this.pnlBackGroud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackGroud.Location = new System.Drawing.Point(2, 117);
            this.pnlBackGroud.Name = "pnlBackGroud";
            // No side padding: Mono centres pnlMain and pnlWaiting (anchored neither left nor
            // right) in the padded width but measures their right distance from the padded
            // edge, so each new layout of the shown window (Hide/Show) moved them half the
            // left padding to the left. The footer spans the width, its version label where it was.
            this.pnlBackGroud.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.pnlBackGroud.Size = new System.Drawing.Size(1020, 649);
            this.pnlBackGroud.TabIndex = 2;
            // 
            // pnlWaiting
            // 
            this.pnlWaiting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlWaiting.BackColor = System.Drawing.Color.White;
            this.pnlWaiting.Controls.Add(this.lblMsg);
            this.pnlWaiting.Controls.Add(this.dravofenPictureBox1);
            this.pnlWaiting.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlWaiting.Location = new System.Drawing.Point(28, 15);
            this.pnlWaiting.Margin = new System.Windows.Forms.Padding(0);
            this.pnlWaiting.Name = "pnlWaiting";
            this.pnlWaiting.Size = new System.Drawing.Size(964, 606);
            this.pnlWaiting.TabIndex = 3;
            // 
            // lblMsg
            // 
            this.lblMsg.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblMsg.Location = new System.Drawing.Point(398, 363);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Padding = new System.Windows.Forms.Padding(0, 10, 0, 5);
            this.lblMsg.Size = new System.Drawing.Size(187, 42);
            this.lblMsg.TabIndex = 2;
            this.lblMsg.Text = "正在加载，请稍候...";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dravofenPictureBox1
            // 
            this.dravofenPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.dravofenPictureBox1.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPictureBox1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPictureBox1.BorderType = ButtonBorderType.Rectangle;
            this.dravofenPictureBox1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPictureBox1.Image = Resources.submiting;
            this.dravofenPictureBox1.Location = new System.Drawing.Point(262, 102);
            this.dravofenPictureBox1.Name = "dravofenPictureBox1";
            this.dravofenPictureBox1.Radius = 0;
            this.dravofenPictureBox1.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPictureBox1.RoundStyle = RoundStyle.None;
            this.dravofenPictureBox1.Size = new System.Drawing.Size(441, 258);
            this.dravofenPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.dravofenPictureBox1.TabIndex = 0;
            this.dravofenPictureBox1.TabStop = false;
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pnlMain.BackColor = System.Drawing.Color.White;
            this.pnlMain.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.pnlMain.Location = new System.Drawing.Point(28, 15);
            this.pnlMain.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(964, 606);
            this.pnlMain.TabIndex = 2;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.pnlFooter.Controls.Add(this.ucVersion1);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 621);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(1020, 28);
            this.pnlFooter.TabIndex = 3;
            // 
            // ucVersion1
            // 
            this.ucVersion1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ucVersion1.AutoSize = true;
            this.ucVersion1.Location = new System.Drawing.Point(748, 3);
            this.ucVersion1.Name = "ucVersion1";
            this.ucVersion1.Size = new System.Drawing.Size(239, 22);
            this.ucVersion1.TabIndex = 0;
            this.ucVersion1.TextColor = System.Drawing.Color.FromArgb(153, 153, 153);
            // 
            // titleBar
            // 
            this.titleBar.BorderWidth = 0;
            this.titleBar.CloseButtonBackground = System.Drawing.Color.Empty;
            this.titleBar.Controls.Add(this.flowLayoutPanel1);
            this.titleBar.Controls.Add(this.sbUserCenter);
            this.titleBar.Controls.Add(this.sbFreeStudy);
            this.titleBar.Controls.Add(this.skinBtnTask);
            this.titleBar.Controls.Add(this.sbDeviceTest);
            this.titleBar.Controls.Add(this.picMin);
            this.titleBar.Controls.Add(this.picMax);
            this.titleBar.Controls.Add(this.btnClose);
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar.IconLeftMargin = 20;
            this.titleBar.Location = new System.Drawing.Point(2, 2);
            this.titleBar.Logo = Resources.logo;
            this.titleBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.titleBar.Name = "titleBar";
            this.titleBar.Radius = 0;
            this.titleBar.Size = new System.Drawing.Size(1020, 115);
            this.titleBar.TabIndex = 0;
            this.titleBar.TextHorizontalCenter = false;
            this.titleBar.TextLeftMargin = 5;
            this.titleBar.Title = null;
            this.titleBar.DoubleClick += new System.EventHandler(this.titleBar_DoubleClick);
            this.titleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseDown);
            this.titleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseMove);
            this.titleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.titleBar_MouseUp);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.lbExit);
            this.flowLayoutPanel1.Controls.Add(this.lb1);
            this.flowLayoutPanel1.Controls.Add(this.picVip);
            this.flowLayoutPanel1.Controls.Add(this.lbCurUserName);
            this.flowLayoutPanel1.Controls.Add(this.picHeadImage);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(815, 45);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(203, 67);
            this.flowLayoutPanel1.TabIndex = 16;
            // 
            // lbExit
            // 
            this.lbExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbExit.AutoSize = true;
            this.lbExit.BackColor = System.Drawing.Color.Transparent;
            this.lbExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbExit.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbExit.ForeColor = System.Drawing.Color.White;
            this.lbExit.Location = new System.Drawing.Point(166, 13);
            this.lbExit.Margin = new System.Windows.Forms.Padding(0);
            this.lbExit.Name = "lbExit";
            this.lbExit.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lbExit.Size = new System.Drawing.Size(37, 40);
            this.lbExit.TabIndex = 8;
            this.lbExit.Text = "退出";
            this.lbExit.Click += new System.EventHandler(this.lbExit_Click);
            // 
            // lb1
            // 
            this.lb1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lb1.AutoSize = true;
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            this.lb1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.ForeColor = System.Drawing.Color.White;
            this.lb1.Location = new System.Drawing.Point(152, 13);
            this.lb1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lb1.Name = "lb1";
            this.lb1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lb1.Size = new System.Drawing.Size(14, 41);
            this.lb1.TabIndex = 1;
            this.lb1.Text = "|";
            // 
            // picVip
            // 
            this.picVip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picVip.BackColor = System.Drawing.Color.Transparent;
            this.picVip.Image = Resources.vip2_2x;
            this.picVip.Location = new System.Drawing.Point(131, 36);
            this.picVip.Margin = new System.Windows.Forms.Padding(0, 23, 0, 0);
            this.picVip.Name = "picVip";
            this.picVip.Size = new System.Drawing.Size(18, 18);
            this.picVip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picVip.TabIndex = 9;
            this.picVip.TabStop = false;
            // 
            // lbCurUserName
            // 
            this.lbCurUserName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbCurUserName.AutoEllipsis = true;
            this.lbCurUserName.AutoSize = true;
            this.lbCurUserName.BackColor = System.Drawing.Color.Transparent;
            this.lbCurUserName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbCurUserName.ForeColor = System.Drawing.Color.White;
            this.lbCurUserName.Location = new System.Drawing.Point(73, 13);
            this.lbCurUserName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lbCurUserName.MaximumSize = new System.Drawing.Size(100, 0);
            this.lbCurUserName.Name = "lbCurUserName";
            this.lbCurUserName.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.lbCurUserName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbCurUserName.Size = new System.Drawing.Size(58, 41);
            this.lbCurUserName.TabIndex = 1;
            this.lbCurUserName.Text = "张三丰";
            // 
            // picHeadImage
            // 
            this.picHeadImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.picHeadImage.BackColor = System.Drawing.Color.Transparent;
            this.picHeadImage.ErrorImage = Resources.默认头像;
            this.picHeadImage.Image = Resources.默认头像;
            this.picHeadImage.Location = new System.Drawing.Point(6, 3);
            this.picHeadImage.Name = "picHeadImage";
            this.picHeadImage.Size = new System.Drawing.Size(61, 61);
            this.picHeadImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picHeadImage.TabIndex = 7;
            this.picHeadImage.TabStop = false;
            // 
            // sbUserCenter
            // 
            this.sbUserCenter.AutoSize = false;
            this.sbUserCenter.BackColor = System.Drawing.Color.Transparent;
            this.sbUserCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbUserCenter.BorderColor = System.Drawing.Color.Transparent;
            this.sbUserCenter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbUserCenter.CustomTheme = null;
            this.sbUserCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbUserCenter.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbUserCenter.ForeColor = System.Drawing.Color.White;
            this.sbUserCenter.ForeImage = Resources.grzx_icon;
            this.sbUserCenter.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbUserCenter.ForePathAlign = ButtonImageAlignment.Center;
            this.sbUserCenter.ForePathGetter = null;
            this.sbUserCenter.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbUserCenter.Image = null;
            this.sbUserCenter.Location = new System.Drawing.Point(519, 0);
            this.sbUserCenter.MainColor = System.Drawing.Color.Empty;
            this.sbUserCenter.Margin = new System.Windows.Forms.Padding(0);
            this.sbUserCenter.Name = "sbUserCenter";
            this.sbUserCenter.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbUserCenter.RoundedRadius = 10;
            this.sbUserCenter.Size = new System.Drawing.Size(112, 115);
            this.sbUserCenter.SpaceBetweenPathAndText = 3;
            this.sbUserCenter.Style = DravofenButtonStyle.Transparent;
            this.sbUserCenter.TabIndex = 5;
            this.sbUserCenter.Text = "个人中心";
            this.sbUserCenter.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbUserCenter.TextColor = System.Drawing.Color.White;
            this.sbUserCenter.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbUserCenter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbUserCenter.UseCompatibleTextRendering = true;
            this.sbUserCenter.UseVisualStyleBackColor = false;
            this.sbUserCenter.Click += new System.EventHandler(this.sbUserCenter_Click);
            // 
            // sbFreeStudy
            // 
            this.sbFreeStudy.AutoSize = false;
            this.sbFreeStudy.BackColor = System.Drawing.Color.Transparent;
            this.sbFreeStudy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbFreeStudy.BorderColor = System.Drawing.Color.Transparent;
            this.sbFreeStudy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbFreeStudy.CustomTheme = null;
            this.sbFreeStudy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbFreeStudy.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbFreeStudy.ForeColor = System.Drawing.Color.White;
            this.sbFreeStudy.ForeImage = Resources.zxxl_icon;
            this.sbFreeStudy.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbFreeStudy.ForePathAlign = ButtonImageAlignment.Center;
            this.sbFreeStudy.ForePathGetter = null;
            this.sbFreeStudy.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbFreeStudy.Image = null;
            this.sbFreeStudy.Location = new System.Drawing.Point(295, 0);
            this.sbFreeStudy.MainColor = System.Drawing.Color.Empty;
            this.sbFreeStudy.Margin = new System.Windows.Forms.Padding(0);
            this.sbFreeStudy.Name = "sbFreeStudy";
            this.sbFreeStudy.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbFreeStudy.RoundedRadius = 0;
            this.sbFreeStudy.Size = new System.Drawing.Size(112, 115);
            this.sbFreeStudy.SpaceBetweenPathAndText = 3;
            this.sbFreeStudy.Style = DravofenButtonStyle.Transparent;
            this.sbFreeStudy.TabIndex = 5;
            this.sbFreeStudy.Text = "自主学习";
            this.sbFreeStudy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbFreeStudy.TextColor = System.Drawing.Color.White;
            this.sbFreeStudy.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbFreeStudy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbFreeStudy.UseCompatibleTextRendering = true;
            this.sbFreeStudy.UseVisualStyleBackColor = false;
            this.sbFreeStudy.Click += new System.EventHandler(this.sbFreeStudy_Click);
            // 
            // skinBtnTask
            // 
            this.skinBtnTask.AutoSize = false;
            this.skinBtnTask.BackColor = System.Drawing.Color.Transparent;
            this.skinBtnTask.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.skinBtnTask.BorderColor = System.Drawing.Color.Transparent;
            this.skinBtnTask.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinBtnTask.CustomTheme = null;
            this.skinBtnTask.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.skinBtnTask.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinBtnTask.ForeColor = System.Drawing.Color.White;
            this.skinBtnTask.ForeImage = Resources.zy_icon;
            this.skinBtnTask.ForeImageSize = new System.Drawing.Size(52, 52);
            this.skinBtnTask.ForePathAlign = ButtonImageAlignment.Center;
            this.skinBtnTask.ForePathGetter = null;
            this.skinBtnTask.ForePathSize = new System.Drawing.Size(0, 0);
            this.skinBtnTask.Image = null;
            this.skinBtnTask.Location = new System.Drawing.Point(183, 0);
            this.skinBtnTask.MainColor = System.Drawing.Color.Empty;
            this.skinBtnTask.Margin = new System.Windows.Forms.Padding(0);
            this.skinBtnTask.Name = "skinBtnTask";
            this.skinBtnTask.RoundedRadius = 10;
            this.skinBtnTask.Size = new System.Drawing.Size(112, 115);
            this.skinBtnTask.SpaceBetweenPathAndText = 3;
            this.skinBtnTask.Style = DravofenButtonStyle.Transparent;
            this.skinBtnTask.TabIndex = 5;
            this.skinBtnTask.Text = "作业";
            this.skinBtnTask.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.skinBtnTask.TextColor = System.Drawing.Color.White;
            this.skinBtnTask.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.skinBtnTask.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.skinBtnTask.UseCompatibleTextRendering = true;
            this.skinBtnTask.UseVisualStyleBackColor = false;
            this.skinBtnTask.Click += new System.EventHandler(this.skinBtnTask_Click);
            // 
            // sbDeviceTest
            // 
            this.sbDeviceTest.AutoSize = false;
            this.sbDeviceTest.BackColor = System.Drawing.Color.Transparent;
            this.sbDeviceTest.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.sbDeviceTest.BorderColor = System.Drawing.Color.Transparent;
            this.sbDeviceTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbDeviceTest.CustomTheme = null;
            this.sbDeviceTest.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.sbDeviceTest.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sbDeviceTest.ForeColor = System.Drawing.Color.White;
            this.sbDeviceTest.ForeImage = Resources.设备测试标;
            this.sbDeviceTest.ForeImageSize = new System.Drawing.Size(52, 52);
            this.sbDeviceTest.ForePathAlign = ButtonImageAlignment.Center;
            this.sbDeviceTest.ForePathGetter = null;
            this.sbDeviceTest.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbDeviceTest.Image = null;
            this.sbDeviceTest.Location = new System.Drawing.Point(407, 0);
            this.sbDeviceTest.MainColor = System.Drawing.Color.Empty;
            this.sbDeviceTest.Margin = new System.Windows.Forms.Padding(0);
            this.sbDeviceTest.Name = "sbDeviceTest";
            this.sbDeviceTest.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.sbDeviceTest.RoundedRadius = 0;
            this.sbDeviceTest.Size = new System.Drawing.Size(112, 115);
            this.sbDeviceTest.SpaceBetweenPathAndText = 3;
            this.sbDeviceTest.Style = DravofenButtonStyle.Transparent;
            this.sbDeviceTest.TabIndex = 5;
            this.sbDeviceTest.Text = "设备测试";
            this.sbDeviceTest.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sbDeviceTest.TextColor = System.Drawing.Color.White;
            this.sbDeviceTest.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.sbDeviceTest.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sbDeviceTest.UseCompatibleTextRendering = true;
            this.sbDeviceTest.UseVisualStyleBackColor = false;
            this.sbDeviceTest.Click += new System.EventHandler(this.sbDeviceTest_Click);
            // 
            // picMin
            // 
            this.picMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMin.BackColor = System.Drawing.Color.Transparent;
            this.picMin.BorderColor = System.Drawing.Color.Empty;
            this.picMin.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.picMin.BorderType = ButtonBorderType.Rectangle;
            this.picMin.BorderWidth = new System.Windows.Forms.Padding(0);
            this.picMin.Image = Resources.MiniNormlBack;
            this.picMin.Location = new System.Drawing.Point(931, 0);
            this.picMin.Name = "picMin";
            this.picMin.Radius = 0;
            this.picMin.RadiusBackColor = System.Drawing.Color.Empty;
            this.picMin.RoundStyle = RoundStyle.None;
            this.picMin.Size = new System.Drawing.Size(27, 22);
            this.picMin.TabIndex = 15;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.picMin_Click);
            this.picMin.MouseLeave += new System.EventHandler(this.picMin_MouseLeave);
            this.picMin.MouseHover += new System.EventHandler(this.picMin_MouseHover);
            // 
            // picMax
            // 
            this.picMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMax.BackColor = System.Drawing.Color.Transparent;
            this.picMax.BorderColor = System.Drawing.Color.Empty;
            this.picMax.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.picMax.BorderType = ButtonBorderType.Rectangle;
            this.picMax.BorderWidth = new System.Windows.Forms.Padding(0);
            this.picMax.Image = Resources.RestoreNormlBack;
            this.picMax.Location = new System.Drawing.Point(962, 0);
            this.picMax.Name = "picMax";
            this.picMax.Radius = 0;
            this.picMax.RadiusBackColor = System.Drawing.Color.Empty;
            this.picMax.RoundStyle = RoundStyle.None;
            this.picMax.Size = new System.Drawing.Size(27, 22);
            this.picMax.TabIndex = 14;
            this.picMax.TabStop = false;
            this.picMax.Click += new System.EventHandler(this.picMax_Click);
            this.picMax.MouseLeave += new System.EventHandler(this.picMax_MouseLeave);
            this.picMax.MouseHover += new System.EventHandler(this.picMax_MouseHover);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BorderColor = System.Drawing.Color.Empty;
            this.btnClose.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.btnClose.BorderType = ButtonBorderType.Rectangle;
            this.btnClose.BorderWidth = new System.Windows.Forms.Padding(0);
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnClose.Image = Resources.CloseNormlBack;
            this.btnClose.Location = new System.Drawing.Point(993, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Radius = 0;
            this.btnClose.RadiusBackColor = System.Drawing.Color.Empty;
            this.btnClose.RoundStyle = RoundStyle.None;
            this.btnClose.Size = new System.Drawing.Size(27, 22);
            this.btnClose.TabIndex = 13;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            this.btnClose.MouseHover += new System.EventHandler(this.btnClose_MouseHover);
            // 
            // WorkingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlBackGroud);
            this.Controls.Add(this.titleBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1024, 726);
            this.Name = "WorkingForm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "爱老师智能学习平台";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WorkingForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.WorkingForm_Load);
            this.pnlBackGroud.ResumeLayout(false);
            this.pnlWaiting.ResumeLayout(false);
            this.pnlWaiting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dravofenPictureBox1)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.titleBar.ResumeLayout(false);
            this.titleBar.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picVip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHeadImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

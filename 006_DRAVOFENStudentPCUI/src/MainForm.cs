/*
 * The main window: its constructor lays out a borderless, maximized form, hosts pages inside
 * pnlMain through a SingletonViewContainer, and then shows the Login dialog modally, ending the
 * process unless it returns OK. Each navigation button sets CurMode where relevant, highlights
 * itself through SetNavButtonSelect and asks App or the container to show a page, sometimes from a
 * thread-pool task. When the form becomes visible with a current login, it fills in the user name
 * and head image and clicks the homework button. Closing asks for confirmation only while visible,
 * and once closed the whole process exits. ProcessCmdKey watches for a key sequence that raises
 * GodKeyPress.
 */
using CCWin;
using System;
using System.Windows.Forms;
using System.Drawing;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.Pages;
using System.Threading.Tasks;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 应用程序主显示窗口
    /// </summary>
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// 单一界面容器
        /// </summary>
        public SingletonViewContainer SingleViewContainer;

        /// <summary>
        /// 当前模式 0：自主学习 1:练习 2:考试 3：作业
        /// </summary>
        public TaskType CurMode = TaskType.Homework;

        /// <summary>
        /// Border width in pixels, used by OnPaint for all four edges when the window is not
        /// maximized.
        /// </summary>
        private int m_BorderSize = 1;

        /// <summary>
        /// 构造
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Text = PCSettings.Default.Name;
            // 开启双缓冲，防止启动界面绘制发生闪烁问题
            DoubleBuffered = true;
            FormClosed += MainForm_FormClosed;
            // 设置为无边框窗体
            FormBorderStyle = FormBorderStyle.None;
            // 设置窗体最大化区域
            MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
            // 设置启动后窗体为最大化状态
            WindowState = FormWindowState.Maximized;

            // Pages are shown inside pnlMain, and each page change toggles the footer through
            // SingleViewContainer_PageChanged.
            SingleViewContainer = new SingletonViewContainer(pnlMain);
            SingleViewContainer.PageChanged += SingleViewContainer_PageChanged;

            // Login runs modally inside the constructor, so the main form is not shown until the
            // dialog returns; any result other than OK calls Environment.Exit(0).
            Login loginForm = new Login();

            if (DialogResult.OK == loginForm.ShowDialog())
            {
                loginForm.Close();
            }
            else
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 清空界面对象
        /// </summary>
        public void CleanView()
        {
            //停止倒计时
            SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.PaperController?.Stop();
            // The old container still points at the cleared panel, so a fresh one is created; the
            // PageChanged handler is attached to the new container.
            pnlMain.Controls.Clear(); 
            SingleViewContainer = new SingletonViewContainer(pnlMain);
            SingleViewContainer.PageChanged += SingleViewContainer_PageChanged;
        }

        /// <summary>
        /// The footer bar's visibility follows the IsShowFooterBar flag of the page just shown.
        /// </summary>
        private void SingleViewContainer_PageChanged(object sender, SingletonViewContainer.PageChangedArgs e)
        {
            pnlFooter.Visible = e.IsShowFooterBar;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // 非最大化状态下绘制一个盒子，是其与任务栏有一个区分
            if (WindowState != FormWindowState.Maximized)
            {
                Color borderColor = Color.FromArgb(0, 122, 204);//表框色
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, borderColor, m_BorderSize, ButtonBorderStyle.Solid, borderColor, m_BorderSize, ButtonBorderStyle.Solid, borderColor, m_BorderSize, ButtonBorderStyle.Solid, borderColor, m_BorderSize, ButtonBorderStyle.Solid);
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // On a working area shorter than 768 pixels, the form's height is set to the
            // working-area height.
            if (SystemInformation.WorkingArea.Height < 768)
            {
                Height = SystemInformation.WorkingArea.Height;
            }

            // The server is started on a thread-pool task so that Load does not wait for it.
            Task.Factory.StartNew(() =>
            {
                DRAVOFENServer.Instance.Start();
            });            
            sbFreeStudy.Visible = true;            
        }

        /// <summary>
        /// Closing the main form ends the application outright, so no other form keeps the process
        /// alive after it.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// Forwards to whichever container is current, so after CleanView the view goes into the
        /// new container; T must derive from View2 and have a parameterless constructor.
        /// </summary>
        public void ShowView<T>(Action<T> showBeforeAction = null, System.ComponentModel.CancelEventArgs cancelEventArgs = null) where T : View2, new()
        {
            SingleViewContainer.ShowView<T>(showBeforeAction, cancelEventArgs);
        }

        private void skinBtnTask_Click(object sender, EventArgs e)
        {
            CurMode = TaskType.Homework;

            SetNavButtonSelect(sender);

            // The highlight is set on the UI thread first, and the page is then requested from a
            // thread-pool thread.
            Task.Factory.StartNew(() => {
                App.ShowView<frmTaskMain>();
            });
        }

        /// <summary>
        /// 设置按钮的选中状态，并修改背景颜色
        /// </summary>
        /// <param name="sender"></param>
        private void SetNavButtonSelect(object sender)
        {
            CancelAllNavButtonSelect();
            SetCurrentNavButtonSelect(sender);
        }

        /// <summary>
        /// 将当前已选择的按钮的复原
        /// </summary>
        private void CancelAllNavButtonSelect()
        {
            skinBtnTask.BackColor =  Color.Transparent;
            sbFreeStudy.BackColor = Color.Transparent;
            sbDeviceTest.BackColor = Color.Transparent;
            sbUserCenter.BackColor = Color.Transparent;
        }

        /// <summary>
        /// 设置当前选中按钮背景颜色
        /// </summary>
        /// <param name="sender"></param>
        private void SetCurrentNavButtonSelect(object sender)
        {
            // If sender is not a Button, nothing is highlighted, and every nav button stays
            // transparent after CancelAllNavButtonSelect.
            Button button = sender as Button;
            if (button != null)
            {
                button.BackColor = Color.FromArgb(59, 138, 245);
            }
        }
        private void sbDeviceTest_Click(object sender, EventArgs e)
        {
            // Dock is set to Fill in the action passed as showBeforeAction.
            ShowView<PageDeviceTest>(v => { v.Dock = DockStyle.Fill; });
            SetNavButtonSelect(sender);
        }

        private void MainForm_VisibleChanged(object sender, EventArgs e)
        {
            // The check on CurrentLogin means showing the form without a login leaves the user
            // area and the current page unchanged.
            if (Visible && SingletonClass<SystemManager>.Instance.CurrentLogin != null)
            {
                var userName = SingletonClass<SystemManager>.Instance.CurrentLogin.Name;
                // The name is passed to the utility with 5 as the given length before it is
                // displayed.
                lbCurUserName.Text = MIVOTOUtils.getStringofGivenLength(userName, 5);
                // The head image is read on a pool thread and assigned through App.PostContext, so
                // the PictureBox is updated from the posted callback.
                Task.Factory.StartNew(() =>
                {
                    var img = App.UserHeadImage;
                    App.PostContext(() => {
                        this.picHeadImage.Image = img;
                    });
                });
                // This runs skinBtnTask_Click, so each time the form becomes visible with a login,
                // homework mode is selected and its page is shown.
                this.skinBtnTask.PerformClick();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While hidden, the close goes ahead without a confirmation dialog.
            if (!Visible)
                return;
            if (ConfirmDialog.Show("提示", "确定要关闭吗？", 425, 284) != DialogResult.OK)
            {
                e.Cancel = true;
            }
        }

        private void picExit_Click(object sender, EventArgs e)
        {
            if (ConfirmDialog.Show("提示", "确定要退出登录吗？", 425, 284) == DialogResult.OK)
            {
                App.LoginOut();
            }
        }

        /// <summary>
        /// The keys that must follow Ctrl+Shift+Oemtilde, in this order, for GodKeyPress to be
        /// raised.
        /// </summary>
        private Keys[] godModeKeyPwd = new Keys[] { Keys.D1 ,Keys.D2 ,Keys.D3 ,Keys.Q, Keys.A, Keys.Z };
        /// <summary>
        /// -1 means no sequence is in progress; any value from 0 to Length-1 is the index of the
        /// next expected key.
        /// </summary>
        private int godModeKeyPwdIndex = -1;
        internal event EventHandler GodKeyPress;        
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Trace: Ctrl+Shift+Oemtilde sets the index to 0, and D1, D2, D3, Q, A and Z each
            // advance it by one; after Z it reaches 6, which equals Length, so the event fires and
            // the index resets to -1. Any other key during the sequence also resets it to -1.
            // Pressing the trigger again at any point restarts from 0.
            if (keyData == (Keys.Shift | Keys.Control | Keys.Oemtilde))
            {
                godModeKeyPwdIndex = 0;
            }
            else if (godModeKeyPwdIndex >= 0)
            {
                if (keyData.Equals(godModeKeyPwd[godModeKeyPwdIndex]))
                {
                    godModeKeyPwdIndex++;
                    if (godModeKeyPwdIndex == godModeKeyPwd.Length)
                    {
                        GodKeyPress?.Invoke(this, EventArgs.Empty);
                        godModeKeyPwdIndex = -1;
                    }
                }
                else
                {
                    godModeKeyPwdIndex = -1;
                }
            }
            // The base call always runs, so keys in the sequence are still processed normally.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
        /// <summary>
        /// Shows PaperOutlineView with InitPaperResolver run before display, and highlights the
        /// task button again without changing CurMode.
        /// </summary>
        public void taskBackClick()
        {
            App.ShowView<PaperOutlineView>(v => {
                v.InitPaperResolver();
            });
            SetNavButtonSelect(skinBtnTask);
        }

        #region  用户中心
        /// <summary>
        /// 用户中心
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void sbUserCenter_Click(object sender, System.EventArgs e)
        {
            App.ShowView<UserMain>();
            SetNavButtonSelect(sender);
        }
        #endregion

        private void sbFreeStudy_Click(object sender, EventArgs e)
        {
            CurMode = TaskType.FreeStudy;
            SetNavButtonSelect(sender);

            // PageWait is shown first; InitPractice then runs on a pool thread before
            // frmPracticeMain replaces it.
            App.ShowView<PageWait>();
            Task.Factory.StartNew(() =>
            {
                PracticeHelper.InitPractice();
                App.ShowView<frmPracticeMain>();
            });
        }

    }
}

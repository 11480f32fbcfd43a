using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    /// <summary>
    /// The homework page ("作业"): one ucHomeworkItem entry per homework the student has still to
    /// do, whose button opens it through TaskController.
    /// </summary>
    public class frmTaskMain : View2
    {
        private FlowLayoutPanel flpTasks;

        public frmTaskMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is loaded again each time the page is shown, so a homework handed in meanwhile
        /// has left it.
        /// </summary>
        protected override void OnActive()
        {
            base.OnActive();
            ShowTasks();
        }

        /// <summary>
        /// Loads the homework the student still has to do and shows an entry for each; with none
        /// it shows the no-data notice.
        /// </summary>
        public void ShowTasks()
        {
            int total;
            HomeWorkVo[] tasks = SingletonClass<HomeWorkManager>.Instance.GetUnfinishedList(1, Properties.PCSettings.Default.PageSize, out total);

            flpTasks.SuspendLayout();
            foreach (Control old in new List<Control>(flpTasks.Controls.Cast<Control>()))
            {
                old.Dispose();
            }
            if (tasks.Length == 0)
            {
                var noData = (TipError)AppHelper.GetNoData(flpTasks.Width, 500, "当前没有作业");
                // A student in no class gets no homework; the notice then offers to join one.
                GetClassResponse cls = SingletonClass<AccountManager>.Instance.GetClass();
                if (cls != null && !FrmMyClass.HasClass(cls))
                {
                    noData.ShowJoinClass();
                }
                flpTasks.Controls.Add(noData);
            }
            foreach (HomeWorkVo task in tasks)
            {
                flpTasks.Controls.Add(new ucHomeworkItem
                {
                    Homework = task,
                    Margin = new Padding(15, 10, 15, 10)
                });
            }
            flpTasks.ResumeLayout();
            // The main window opens under its loading overlay; the homework page is its first page.
            App.MainForm?.HideWaiting();
        }

        private void InitializeComponent()
        {
            this.flpTasks = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpTasks
            // 
            this.flpTasks.AutoScroll = true;
            this.flpTasks.BackColor = Color.White;
            this.flpTasks.Dock = DockStyle.Fill;
            this.flpTasks.Name = "flpTasks";
            this.flpTasks.Padding = new Padding(30, 10, 0, 0);
            this.flpTasks.Size = new Size(964, 606);
            // 
            // frmTaskMain
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.flpTasks);
            this.Name = "frmTaskMain";
            this.Size = new Size(964, 606);
            this.ResumeLayout(false);
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    /// <summary>
    /// The homework page ("作业"): one ucTaskItem card per homework of the student, whose button
    /// opens, continues or reviews it.
    /// </summary>
    public class frmTaskMain : View2
    {
        private FlowLayoutPanel flpTasks;

        public frmTaskMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads every page of the student's homework (PCSettings.PageSize a page) and shows a card
        /// for each; with none it shows the no-data notice.
        /// </summary>
        public void ShowTasks()
        {
            var tasks = new List<UserTaskLogItem>();
            int pageSize = Properties.PCSettings.Default.PageSize;
            int pageIndex = 1;
            int total;
            do
            {
                UserTaskLogItem[] page = SingletonClass<TaskManager>.Instance.GetAllTask(pageSize, pageIndex++, out total);
                if (page == null || page.Length == 0)
                    break;
                tasks.AddRange(page);
            } while (tasks.Count < total);

            flpTasks.SuspendLayout();
            foreach (Control old in new List<Control>(flpTasks.Controls.Cast<Control>()))
            {
                old.Dispose();
            }
            if (tasks.Count == 0)
            {
                flpTasks.Controls.Add(AppHelper.GetNoData(flpTasks.Width, 500, "当前没有作业"));
            }
            foreach (UserTaskLogItem task in tasks)
            {
                flpTasks.Controls.Add(new ucTaskItem
                {
                    CurTask = task,
                    Margin = new Padding(15, 10, 15, 10)
                });
            }
            flpTasks.ResumeLayout();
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

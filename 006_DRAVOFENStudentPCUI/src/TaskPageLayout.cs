/*
 * Shared layout for task pages: a right sidebar shows the exam title and the logged-in student's
 * details, and a main panel holds one view at a time. The sidebar is filled on Load and on each
 * activation from the current task and login, and is cleared on deactivation. ShowView swaps the
 * view in the main panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI {

    public partial class TaskPageLayout : LayoutPage {
        /// <summary>
        /// One shared instance, created when the type is first used; the public constructor can
        /// still make others.
        /// </summary>
        private static readonly TaskPageLayout instance = new TaskPageLayout();
        public static TaskPageLayout Instance {
            get {
                return instance;
            }
        }

        public TaskPageLayout() {
            InitializeComponent();
        }

        public override bool IsShowFooterBar {
            get {
                return false;
            }
        }

        protected override void OnActive() {
            base.OnActive();
            var taskInfo = ExamManager.Instance.CurrentTaskInfo;
            // Without a task nothing is filled. Without a login only the title is set, and the
            // student labels keep their text, which is empty after a deactivation.
            if (taskInfo == null || taskInfo.Content == null) {
                return;
            }
            lblExamName.Text = taskInfo.Content.Title;
            var user = SystemManager.Instance.CurrentLogin;
            if (user == null) {
                return;
            }
            lblStudentName.Text = user.Name;
            lblGrade.Text = user.GradeText;
            lblClass.Text = user.UserClass?.Title;
            lblExamNumber.Text = user.ExamNO;
        }

        protected override void OnDeactivated() {
            base.OnDeactivated();
            lblExamName.Text = string.Empty;
            lblStudentName.Text = string.Empty;
            lblGrade.Text = string.Empty;
            lblClass.Text = string.Empty;
            lblExamNumber.Text = string.Empty;
        }

        private void TaskPageBase_Load(object sender, EventArgs e) {
            if (DesignMode) {
                return;
            }
            var taskInfo = ExamManager.Instance.CurrentTaskInfo;
            if (taskInfo == null || taskInfo.Content == null) {
                return;
            }
            lblExamName.Text = taskInfo.Content.Title;
            var user = SystemManager.Instance.CurrentLogin;
            if (user == null) {
                return;
            }
            lblStudentName.Text = user.Name;
            lblGrade.Text = user.GradeText;
            lblClass.Text = user.UserClass?.Title;
            lblExamNumber.Text = user.ExamNO;
        }

        private void tlpStudentInfo_SizeChanged(object sender, EventArgs e) {
            var p = tlpStudentInfo.Parent;
            if (p == null) {
                return;
            }
            // Centres the table in its parent: with the layout sizes, (259 - 144) / 2 = 57. A
            // table wider than its parent is pinned to 0.
            int left = (p.Width - tlpStudentInfo.Width) / 2;
            left = left < 0 ? 0 : left;
            tlpStudentInfo.Location = new Point(left, tlpStudentInfo.Location.Y);
        }

        /// <summary>
        /// Any earlier view is removed before the new one is added and docked to fill the panel.
        /// </summary>
        public override void ShowView(View2 view) {
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        private void lblExamName_SizeChanged(object sender, EventArgs e) {
            // Centres the exam title in the flow panel by setting its left margin rather than its
            // location.
            int margin = (flpNameCon.Width - lblExamName.Width) / 2;
            lblExamName.Margin = new Padding(margin, 0, 0, 0);
        }
    }
}

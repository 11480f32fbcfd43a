/*
 * A layout with a back label across the top and a panel below it that holds one page at a time.
 * One instance is shared through Instance, so every page that returns it from GetLayout is shown
 * in the same panel and replaces the page before it. The back click chooses its destination from
 * the current task info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Pages
{
    /// <summary>
    /// 习题再做布局
    /// </summary>
    public class ViewTaskPageLayoutBack : LayoutPage
    {
        /// <summary>
        /// Created once, when the class is first used. Every ShowView call reuses this same control
        /// and its panel.
        /// </summary>
        private static readonly ViewTaskPageLayoutBack instance = new ViewTaskPageLayoutBack();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label skBtnBack;
        protected Panel pnlMain;

        /// <summary>
        /// 构造
        /// </summary>
        public ViewTaskPageLayoutBack()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 添加到下级容器
        /// </summary>
        /// <param name="view"></param>
        public override void ShowView(View2 view)
        {
            // Clearing first keeps exactly one page in the panel. Controls.Clear removes the
            // earlier pages but does not dispose them.
            pnlMain.Controls.Clear();
            pnlMain.Controls.Add(view);
            // Fill docking makes the page follow the panel, which is anchored on all four sides
            // and so resizes with the layout.
            view.Dock = DockStyle.Fill;
        }

        public static ViewTaskPageLayoutBack Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// 返回按钮点击
        /// </summary>
        private void skBtnBack_Click(object sender, EventArgs e)
        {
            // Back returns to frmTaskView, which shows the current task's records. A textbook
            // unit's practice has no subject paper and so no records: it goes back to free study.
            // A homework that TaskController opened shows its records through the controller.
            var info = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            // The checks run in order. A Subject task with an empty paper ID wins even if it has a
            // TaskVo. When there is no current task at all, the last branch opens frmTaskView with
            // null.
            if (info != null && info.TaskType == TaskType.Subject && info.SubjectPaperId == Guid.Empty)
                App.ShowView<frmPracticeMain>();
            else if (info?.TaskVo != null)
                SingletonClass<TaskController>.Instance.ViewTaskRecords();
            else
                App.ShowView<frmTaskView>(v => v.Init(null));
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.skBtnBack = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // skBtnBack
            // 
            this.skBtnBack.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.skBtnBack.BackColor = Color.Transparent;
            this.skBtnBack.Cursor = Cursors.Hand;
            this.skBtnBack.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.skBtnBack.ForeColor = Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.skBtnBack.Location = new Point(654, 3);
            this.skBtnBack.Name = "skBtnBack";
            this.skBtnBack.Size = new Size(51, 26);
            this.skBtnBack.TabIndex = 7;
            this.skBtnBack.Text = "返回";
            this.skBtnBack.Click += new EventHandler(this.skBtnBack_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.pnlMain.Location = new Point(0, 30);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(708, 550);
            this.pnlMain.TabIndex = 8;
            // 
            // ViewTaskPageLayoutBack
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.skBtnBack);
            this.Name = "ViewTaskPageLayoutBack";
            this.Size = new Size(708, 582);
            this.ResumeLayout(false);

        }
    }
}

/*
 * Fills an outline view for a homework or practice and routes its buttons. ShowTaskDetails fills
 * it from a homework details object, and InitPaperResolver fills it from ExamManager's current
 * task. Both finish in ShowMicrolecture, which stores the video address that btnMicro_Click later
 * downloads. m_Detail records which filler ran last, and btnStart_Click branches on it: set means
 * TaskController starts the homework; null means the current task is started by type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    /// <summary>
    /// The outline of a homework or practice before it is done: its name, notes and parts, with
    /// start, continue and records buttons. ShowTaskDetails shows a homework's details;
    /// InitPaperResolver shows the task ExamManager holds, from its unpacked paper, with its
    /// micro-lecture video where it has one.
    /// </summary>
    public class PaperOutlineView : View2
    {
        /// <summary>
        /// The homework shown; null when the view shows ExamManager's current task.
        /// </summary>
        private HWDetailsVo m_Detail;

        /// <summary>
        /// The address of the task's micro-lecture video; empty when it has none.
        /// </summary>
        private string m_MicroUrl;

        public PaperOutlineView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The info lines come in a fixed order (time, each prompt line, remark), and empty ones
        /// are skipped. Each part is numbered from 1 with its score; a second part "听力" worth 20
        /// reads "2. 听力（20分）".
        /// </summary>
        public void ShowTaskDetails(HWDetailsVo vo, bool isRestart)
        {
            m_Detail = vo;
            lbTitle.Text = vo.Name;
            var info = new List<string>();
            if (!string.IsNullOrEmpty(vo.TimeShow))
                info.Add(vo.TimeShow);
            if (vo.Prompt != null)
                info.AddRange(vo.Prompt);
            if (!string.IsNullOrEmpty(vo.Remark))
                info.Add(vo.Remark);
            lbInfo.Text = string.Join("\n", info);
            var items = vo.HWContent?.Paper?.Items;
            lbContent.Text = items == null ? string.Empty : string.Join("\n", items.Select((q, i) => $"{i + 1}. {q.Title}（{q.Score}分）"));

            btnStart.Text = isRestart ? "重新开始" : "开始作业";
            btnStart.Visible = vo.CanStart;
            // A restart only offers the new attempt.
            btnContinue.Visible = !isRestart && vo.State == HomeworkStateEnum.Started;
            // Records show for any state except NotStarted, as long as this is not a restart.
            btnRecords.Visible = !isRestart && vo.State != HomeworkStateEnum.NotStarted;
            // With no URL given, ShowMicrolecture asks HomeWorkManager for the video by the
            // homework id.
            ShowMicrolecture(null, vo.Id);
        }

        public void InitPaperResolver()
        {
            // Clearing m_Detail sends btnStart_Click down the ExamManager path.
            m_Detail = null;
            var task = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            lbTitle.Text = task?.Name;
            lbInfo.Text = task?.CoverItem?.PaperName;
            // Word and text papers have no question groups.
            var groups = SingletonClass<ExamManager>.Instance.GetPaperGroups();
            lbContent.Text = groups == null ? string.Empty : string.Join("\n", groups.Select((g, i) => $"{i + 1}. {g.Title}"));

            btnStart.Text = "开始";
            btnStart.Visible = task != null;
            btnContinue.Visible = false;
            btnRecords.Visible = false;
            // Only a Task-type task passes its cover item ID as a homework id; for other types
            // only the carried URL counts. When a URL is present, no server call is made.
            ShowMicrolecture(task?.CoverItem?.Micro?.Url, task != null && task.TaskType == TaskType.Task ? task.CoverItem.ID.ToString() : null);
        }

        /// <summary>
        /// A practice carries its micro-lecture; a homework's is asked of the server by its id.
        /// </summary>
        private void ShowMicrolecture(string url, string homeworkId)
        {
            // A given URL is used as is. An empty URL with id "abc" asks the server. Both empty
            // leaves the address empty and hides the button.
            m_MicroUrl = string.IsNullOrEmpty(url) && !string.IsNullOrEmpty(homeworkId) ? SingletonClass<HomeWorkManager>.Instance.GetMicrolecture(homeworkId) : url;
            btnMicro.Visible = !string.IsNullOrEmpty(m_MicroUrl);
        }

        private void btnMicro_Click(object sender, EventArgs e)
        {
            // The player opens only when the downloaded file exists locally; otherwise the click
            // does nothing.
            var path = TaskHelper.TryGetDownFile(m_MicroUrl, FileFromType.Unknown);
            if (File.Exists(path))
                new dlgPlayer(path).ShowDialog();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (m_Detail != null)
            {
                SingletonClass<TaskController>.Instance.StartTask();
                return;
            }
            var task = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            // Homework from the list starts on the server here; a practice goes through the
            // controller, which holds it.
            if (task.TaskType == TaskType.Task)
            {
                Guid logId = SingletonClass<TaskManager>.Instance.StartTask();
                // Guid.Empty means the server did not start the task, so the view stays put and
                // only the retry tip shows.
                if (logId == Guid.Empty)
                {
                    TipDialog.Show("未能成功开始，请稍后重试");
                    return;
                }
                // The reading window is built from the read-aloud items loaded for this log.
                if (task.PaperType == PaperType.ReadAloud)
                    SingletonClass<ExamReadManager>.Instance.GetContents(task.CoverItem.PaperID, logId);
                // The view for the paper type opens bound to the new log id.
                SingletonClass<TaskController>.Instance.EnterView(task.PaperType, logId);
            }
            else
            {
                SingletonClass<TaskController>.Instance.StartTask();
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            SingletonClass<TaskController>.Instance.Continue();
        }

        private void btnRecords_Click(object sender, EventArgs e)
        {
            SingletonClass<TaskController>.Instance.ViewTaskRecords();
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            App.MainForm.GoHome();
        }

        private Label lbBack;
        private Label lbTitle;
        private Label lbInfo;
        private Label lbContent;
        private FlowLayoutPanel pnlButtons;
        private DravofenButton btnStart;
        private DravofenButton btnContinue;
        private DravofenButton btnRecords;
        private DravofenButton btnMicro;

        /// <summary>
        /// Shared look for the four bottom buttons. The 30-pixel right margin spaces them inside
        /// the flow panel, where hidden buttons take no room, so the visible ones close up from the
        /// left.
        /// </summary>
        private static DravofenButton CreateButton(string name, string text, EventHandler click)
        {
            var btn = new DravofenButton
            {
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                MainColor = Color.FromArgb(67, 174, 233),
                Margin = new Padding(0, 0, 30, 0),
                Name = name,
                RoundedRadius = 4,
                Size = new Size(150, 46),
                Style = DravofenButtonStyle.radius_skin,
                Text = text,
                TextColor = Color.White,
                TextFont = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134))),
                UseVisualStyleBackColor = false
            };
            btn.Click += click;
            return btn;
        }

        /// <summary>
        /// The add order to pnlButtons fixes the left-to-right order: start, continue, records,
        /// micro. lbContent is anchored on all sides so it grows with the view, while the button
        /// strip stays pinned bottom-left.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbBack = new Label();
            this.lbTitle = new Label();
            this.lbInfo = new Label();
            this.lbContent = new Label();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnStart = CreateButton("btnStart", "开始作业", this.btnStart_Click);
            this.btnContinue = CreateButton("btnContinue", "继续作业", this.btnContinue_Click);
            this.btnRecords = CreateButton("btnRecords", "查看记录", this.btnRecords_Click);
            this.btnMicro = CreateButton("btnMicro", "观看微课", this.btnMicro_Click);
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbBack
            // 
            this.lbBack.AutoSize = true;
            this.lbBack.Cursor = Cursors.Hand;
            this.lbBack.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbBack.Location = new Point(30, 20);
            this.lbBack.Name = "lbBack";
            this.lbBack.Text = "< 返回";
            this.lbBack.Click += new EventHandler(this.lbBack_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new Font("微软雅黑", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbTitle.Location = new Point(60, 60);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(840, 40);
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbInfo.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbInfo.Location = new Point(60, 110);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(840, 80);
            // 
            // lbContent
            // 
            this.lbContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lbContent.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbContent.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbContent.Location = new Point(60, 200);
            this.lbContent.Name = "lbContent";
            this.lbContent.Size = new Size(840, 290);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pnlButtons.Controls.Add(this.btnStart);
            this.pnlButtons.Controls.Add(this.btnContinue);
            this.pnlButtons.Controls.Add(this.btnRecords);
            this.pnlButtons.Controls.Add(this.btnMicro);
            this.pnlButtons.Location = new Point(60, 510);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(840, 60);
            // 
            // PaperOutlineView
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lbBack);
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.lbContent);
            this.Controls.Add(this.pnlButtons);
            this.Name = "PaperOutlineView";
            this.Size = new Size(964, 606);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows the recorded attempts for one homework or practice task: a result summary, the paper and
 * task names, and a grid with one row per attempt. The page loads in one of two ways. Init fetches
 * the records itself through TaskManager, while ShowTaskDetails takes records that TaskController
 * already loaded and sets m_Controlled, so that viewing a record or restarting is handed back to
 * TaskController. ShowResult fills the labels and the grid, and while any score reads "计分中" it
 * arms timer1 to fetch again. A row's view link first checks parsing permission, then opens the
 * word, text or exam result page from a background task.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DRAVOFEN.Utils;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    public class frmTaskView : View2
    {
        /// <summary>
        /// The task whose records are shown. Its TaskType picks the endpoint used to fetch and to
        /// validate, and its Type picks the paper-name suffix and which result page opens.
        /// </summary>
        private UserTaskLogItem CurTask;
        private TaskViewItem[] CurLogItems;
        /// <summary>
        /// Delays in seconds before each refetch while scores are pending. _TimerSecondIndex counts
        /// the delays already used and is never reset, so a page instance schedules at most three
        /// refetches.
        /// </summary>
        private int[] _TimerArray = new[] { 10, 30, 60 };
        private int _TimerSecondIndex = 0;
        /// <summary>
        /// Whether TaskController showed these records (ShowTaskDetails) and so holds their task.
        /// </summary>
        private bool m_Controlled;

        public frmTaskView()
        {
            InitializeComponent();
            // Columns bind to GridViewItem properties through each column's DataPropertyName, so
            // only those columns appear.
            dgv.AutoGenerateColumns = false;
            // Mono shows no text for a link column's UseColumnTextForLinkValue and raises no content
            // click without it, so each row's link cell carries the column's text.
            dgv.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewRow row in dgv.Rows)
                    row.Cells[colView.Index].Value = colView.Text;
            };
        }

        /// <summary>
        /// A null tempTask falls back to ExamManager's current cover item. Clearing m_Controlled
        /// makes this page handle record clicks and restarts itself.
        /// </summary>
        public void Init(UserTaskLogItem tempTask = null)
        {
            m_Controlled = false;
            if (tempTask != null)
            {
                CurTask = tempTask;
            }
            else
            {
                CurTask = SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.CoverItem;
            }

            showData();
        }

        /// <summary>
        /// A TaskType of Task fetches by ID and Subject fetches by SubjectPaperId. Any other type,
        /// or a null response, leaves the page as it was.
        /// </summary>
        private void showData()
        {
            if (CurTask == null)
            {
                TipDialog.Show("无效的作业信息");
                return;
            }

            TaskViewResponse result = null;
            switch (CurTask.TaskType)
            {
                case TaskType.Task:
                    result = SingletonClass<TaskManager>.Instance.ViewTask(CurTask.ID);
                    break;
                case TaskType.Subject:
                    result = SingletonClass<TaskManager>.Instance.ViewSubjectTask(CurTask.SubjectPaperId);
                    break;
            }

            if (result == null)
            {
                return;
            }
            ShowResult(result);
        }

        /// <summary>
        /// Shows the records TaskController loaded for its current homework or practice.
        /// </summary>
        public void ShowTaskDetails(PaperType paperType, TaskViewResponse resp, string tip)
        {
            m_Controlled = true;
            // When ExamManager has no current task, the fallback item carries only Type, which is
            // all ShowResult and InitTaskData read from it.
            CurTask = SingletonClass<ExamManager>.Instance.CurrentTaskInfo?.CoverItem ?? new UserTaskLogItem { Type = paperType };
            ShowResult(resp);
            // This runs after ShowResult so that a non-empty tip replaces the Tip that the
            // response set.
            if (!string.IsNullOrEmpty(tip))
            {
                lbTip.Text = tip;
            }
        }

        private void ShowResult(TaskViewResponse result)
        {
            lbResultTitle.Text = result.Result;
            lbTip.Text = result.Tip;

            // Word and text reading papers get their sub-part names appended to the paper name.
            if (CurTask.Type == PaperType.WordReading)
            {
                lbPaperName.Text = string.Format("{0} [跟读、选图、选义、拼写]", result.PaperName);
            }
            else if (CurTask.Type == PaperType.TextReading)
            {
                lbPaperName.Text = string.Format("{0} [跟读、背诵]", result.PaperName);
            }
            else
            {
                lbPaperName.Text = result.PaperName;
            }

            lbTaskName.Text = result.Title;
            lblSubmitTime.Text = result.TimeShow;

            lbRemark.Visible = result.IsMakeUp;

            // Kept so the pending-score count below reads the same logs that the grid shows.
            CurLogItems = result.Logs;

            //日志列表
            var logItems = GridViewItem.CreateGridViewItemsByTaskViewItems(result.Logs);
            dgv.DataSource = logItems;

            //检查计算中个数
            int pendingScoreCount = CurLogItems.Count(p => p.Score.Equals("计分中"));

            // Example: if two logs read "计分中" on the first show, the interval becomes 10 s and the
            // index 1, and later shows that still have pending scores use 30 s, then 60 s. The
            // fourth such show finds the index equal to 3 and stops the timer even though scores
            // are still pending.
            if (pendingScoreCount > 0 && _TimerSecondIndex < _TimerArray.Count())
            {
                timer1.Interval = _TimerArray[_TimerSecondIndex++] * 1000;
                if (!timer1.Enabled)
                    timer1.Start();
                return;
            }

            timer1.Stop();
        }
        /// <summary>
        /// Grid row model with one instance per TaskViewItem, holding display strings and the
        /// marker image.
        /// </summary>
        class GridViewItem
        {
            public Guid LogID { get; set; }
            public string EndTime { get; set; }
            public string Duration { get; set; }
            public string Score { get; set; }
            public Image TaskImg { get; set; }

            public GridViewItem()
            {

            }
            public GridViewItem(TaskViewItem taskViewItem)
            {
                this.LogID = taskViewItem.LogID;
                // EndTime arrives as Unix seconds and is shown in Consts.DataTimeFormat.
                this.EndTime = taskViewItem.EndTime.TimeByUnixSeconds().ToString(Consts.DataTimeFormat);
                this.Duration = taskViewItem.Duration;
                this.Score = taskViewItem.Score;
                this.TaskImg = Properties.Resources._null;
                // Best takes precedence over practice. A log that is neither keeps the _null
                // image.
                if (taskViewItem.IsBest)
                {
                    TaskImg = DRAVOFEN.Student.PC.UI.Properties.Resources.best;
                }
                else if (taskViewItem.IsPractice)
                {
                    TaskImg = DRAVOFEN.Student.PC.UI.Properties.Resources.practice;
                }
            }

            public static List<GridViewItem> CreateGridViewItemsByTaskViewItems(TaskViewItem[] taskViewItems)
            {
                List<GridViewItem> items = new List<GridViewItem>();
                taskViewItems.ToList().ForEach(item =>
                {
                    items.Add(new GridViewItem(item));
                });

                return items;
            }
        }


        /// <summary>
        /// 命令单元格单击事件
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewColumn dgvc = dgv.Columns[e.ColumnIndex];
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0 && dgvc.Name == "colView")
            {
                // Reads the hidden TaskLogID column, which is bound to GridViewItem.LogID.
                Guid LogID = (Guid)dgv.Rows[e.RowIndex].Cells["TaskLogID"].Value;
                if (LogID == Guid.Empty) return;

                // The server decides whether this attempt's analysis may be opened. On a refusal,
                // its message is shown and nothing opens.
                ResponseParAuth result = SingletonClass<TaskManager>.Instance.GetParsingAuth(LogID);
                if (!result.isAllow)
                {
                    TipDialog.Show(result.Message);
                    return;
                }

                if (m_Controlled)
                    SingletonClass<TaskController>.Instance.ViewRecord(LogID);
                else
                    InitTaskData(LogID);
            }
        }

        private void InitTaskData(Guid logId)
        {
            if (logId == Guid.Empty)
            {
                return;
            }

            // The wait page stays up until one of the branches below replaces it.
            App.ShowView<PageWait>();
            Task.Factory.StartNew(() =>
            {
                // Each branch returns after showing its result page. A null response falls through
                // and reopens this page with the same task.
                if (CurTask.Type == PaperType.WordReading)
                {
                    var resp = SingletonClass<WordManager>.Instance.WordAnalysis(logId);
                    if (resp != null)
                    {
                        App.SafeInvoke(this, () =>
                        {
                            App.ShowView<ViewPageWordResult>(v =>
                            {
                                v.InitData(resp);
                            });
                        });
                        return;
                    }
                }
                else if (CurTask.Type == PaperType.TextReading)
                {
                    var resp = SingletonClass<ExamTextManager>.Instance.TextAnalysis(logId);
                    if (resp != null)
                    {
                        App.SafeInvoke(this, () =>
                        {
                            App.ShowView<ViewPageTextResult>(v =>
                            {
                                v.InitData(resp);
                            });
                        });
                        return;

                    }
                }
                else
                {
                    var resp = TaskHelper.InitTaskResult(CurTask, logId);
                    if (resp != null)
                    {
                        App.SafeInvoke(this, () => App.ShowView<ViewPageExamResult>(v => v.InitData(resp)));
                        return;
                    }
                }

                // Reached only when the chosen analysis call returned null. Init reloads the
                // records and clears m_Controlled.
                App.SafeInvoke(this, () => App.ShowView<frmTaskView>(v => v.Init(CurTask)));
            }).ContinueWith(t =>
            {
                var msg = t.Exception.GetBaseException().Message;
                App.SafeInvoke(this, () =>
                {
                    App.ShowView<frmTaskView>(v => v.Init(CurTask));
                    TipDialog.Show(msg);
                });
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void btnRestart_Click(object sender, EventArgs e)
        {
            if (CurTask == null) return;
            if (m_Controlled)
            {
                SingletonClass<TaskController>.Instance.ReStartTask();
                return;
            }

            //提前检查作业有效性
            Guid taskId = CurTask.TaskType == TaskType.Task ? CurTask.ID : CurTask.SubjectPaperId;
            // The id chosen for validation follows the same TaskType rule that showData uses for
            // fetching.
            var authResult = SingletonClass<TaskManager>.Instance.ValiDataAuth(taskId);
            if (!authResult.isAllow)
            {
                TipDialog.Show(authResult.Message);
                return;
            }

            // The task the page shows becomes the current task, with no answers yet, as
            // TaskHelper.InitTask makes it for a first start.
            if (!TaskHelper.CheckResource(CurTask)) return;
            SingletonClass<ExamManager>.Instance.InitCurrentTask(CurTask);
            App.ShowView<PaperOutlineView>(v => v.InitPaperResolver());
        }

        private void btnSubmitTask_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Draws a one-pixel light gray frame. Width and height minus one keep the right and bottom
        /// edges inside the grid.
        /// </summary>
        private void dgv_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.DrawRectangle(new Pen(Color.FromArgb(237, 237, 237)),
                new Rectangle(0, 0, this.dgv.Width - 1, this.dgv.Height - 1));
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            // A mode other than Task or Subject leaves the page in place.
            if (App.MainForm.CurMode == Model.TaskType.Task)
            {
                App.ShowView<frmTaskMain>();
            }
            else if (App.MainForm.CurMode == Model.TaskType.Subject)
            {
                App.ShowView<frmPracticeMain>();
            }
        }

        private void lbRefresh_Click(object sender, EventArgs e)
        {
            showData();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // When the page is not active, a tick does nothing and the timer keeps running at its
            // current interval.
            if (!IsActive) return;
            showData();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns timer1, so disposing it here also disposes the timer.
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
        /// Designer layout. timer1 starts with a 10 s interval but stays disabled until ShowResult
        /// enables it. colView sets UseColumnTextForLinkValue, and the DataBindingComplete handler
        /// also writes the same text into every cell.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskView));
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnRestart = new DRAVOFEN.Student.PC.UI.Components.StudentPCButton();
            this.lbRemark = new Label();
            this.lbRefresh = new LinkLabel();
            this.lbBack = new LinkLabel();
            this.lbTaskName = new Label();
            this.lbPaperName = new Label();
            this.lblSubmitTime = new Label();
            this.dgv = new CCWin.SkinControl.SkinDataGridView();
            this.TaskLogID = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column1 = new DataGridViewImageColumn();
            this.colView = new DataGridViewLinkColumn();
            this.pnlResult = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.lbTip = new Label();
            this.lbResultTitle = new Label();
            this.timer1 = new Timer(this.components);
            this.dravofenPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dravofenPanel1.BackColor = Color.Transparent;
            this.dravofenPanel1.BorderColor = Color.FromArgb(237, 237, 237);
            this.dravofenPanel1.BorderLineStyle = ButtonBorderStyle.None;
            this.dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new Padding(0);
            this.dravofenPanel1.Controls.Add(this.flowLayoutPanel1);
            this.dravofenPanel1.Controls.Add(this.lbRemark);
            this.dravofenPanel1.Controls.Add(this.lbRefresh);
            this.dravofenPanel1.Controls.Add(this.lbBack);
            this.dravofenPanel1.Controls.Add(this.lbTaskName);
            this.dravofenPanel1.Controls.Add(this.lbPaperName);
            this.dravofenPanel1.Controls.Add(this.lblSubmitTime);
            this.dravofenPanel1.Location = new Point(216, 19);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Radius = 15;
            this.dravofenPanel1.RadiusBackColor = Color.White;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel1.Size = new Size(641, 185);
            this.dravofenPanel1.TabIndex = 8;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnRestart);
            this.flowLayoutPanel1.Location = new Point(27, 129);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(523, 41);
            this.flowLayoutPanel1.TabIndex = 9;
            // 
            // btnRestart
            // 
            this.btnRestart.BackColor = Color.Transparent;
            this.btnRestart.BaseColor = Color.FromArgb(255, 153, 51);
            this.btnRestart.BorderColor = Color.Transparent;
            this.btnRestart.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRestart.Cursor = Cursors.Hand;
            this.btnRestart.DownBack = null;
            this.btnRestart.DownBaseColor = Color.FromArgb(250, 150, 51);
            this.btnRestart.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnRestart.ForeColor = Color.White;
            this.btnRestart.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.vip;
            this.btnRestart.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRestart.InnerBorderColor = Color.Transparent;
            this.btnRestart.IsDrawGlass = false;
            this.btnRestart.Location = new Point(3, 3);
            this.btnRestart.MouseBack = null;
            this.btnRestart.MouseBaseColor = Color.FromArgb(255, 153, 51);
            this.btnRestart.Name = "btnRestart";
            this.btnRestart.NormlBack = null;
            this.btnRestart.RoundStyle = CCWin.SkinClass.RoundStyle.All;
            this.btnRestart.Size = new Size(146, 32);
            this.btnRestart.TabIndex = 6;
            this.btnRestart.Text = "再刷一次";
            this.btnRestart.TextAlign = ContentAlignment.MiddleRight;
            this.btnRestart.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnRestart.UseVisualStyleBackColor = false;
            this.btnRestart.Click += new EventHandler(this.btnRestart_Click);
            // 
            // lbRemark
            // 
            this.lbRemark.AutoSize = true;
            this.lbRemark.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbRemark.ForeColor = Color.FromArgb(245, 166, 35);
            this.lbRemark.Location = new Point(206, 83);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(52, 21);
            this.lbRemark.TabIndex = 9;
            this.lbRemark.Text = "[补做]";
            // 
            // lbRefresh
            // 
            this.lbRefresh.ActiveLinkColor = Color.FromArgb(84, 180, 239);
            this.lbRefresh.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbRefresh.AutoSize = true;
            this.lbRefresh.Cursor = Cursors.Hand;
            this.lbRefresh.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbRefresh.ForeColor = Color.FromArgb(153, 153, 153);
            this.lbRefresh.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lbRefresh.LinkColor = Color.FromArgb(84, 180, 239);
            this.lbRefresh.Location = new Point(540, 12);
            this.lbRefresh.Name = "lbRefresh";
            this.lbRefresh.Size = new Size(37, 20);
            this.lbRefresh.TabIndex = 8;
            this.lbRefresh.TabStop = true;
            this.lbRefresh.Text = "刷新";
            this.lbRefresh.VisitedLinkColor = Color.FromArgb(84, 180, 239);
            this.lbRefresh.Click += new EventHandler(this.lbRefresh_Click);
            // 
            // lbBack
            // 
            this.lbBack.ActiveLinkColor = Color.FromArgb(84, 180, 239);
            this.lbBack.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lbBack.AutoSize = true;
            this.lbBack.Cursor = Cursors.Hand;
            this.lbBack.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = Color.FromArgb(153, 153, 153);
            this.lbBack.LinkBehavior = LinkBehavior.HoverUnderline;
            this.lbBack.LinkColor = Color.FromArgb(84, 180, 239);
            this.lbBack.Location = new Point(583, 12);
            this.lbBack.Name = "lbBack";
            this.lbBack.Size = new Size(37, 20);
            this.lbBack.TabIndex = 8;
            this.lbBack.TabStop = true;
            this.lbBack.Text = "返回";
            this.lbBack.VisitedLinkColor = Color.FromArgb(84, 180, 239);
            this.lbBack.Click += new EventHandler(this.lbBack_Click);
            // 
            // lbTaskName
            // 
            this.lbTaskName.AutoSize = true;
            this.lbTaskName.Font = new Font("宋体", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTaskName.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbTaskName.Location = new Point(24, 17);
            this.lbTaskName.Name = "lbTaskName";
            this.lbTaskName.Size = new Size(94, 21);
            this.lbTaskName.TabIndex = 1;
            this.lbTaskName.Text = "作业名称";
            // 
            // lbPaperName
            // 
            this.lbPaperName.AutoSize = true;
            this.lbPaperName.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbPaperName.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbPaperName.Location = new Point(24, 55);
            this.lbPaperName.Name = "lbPaperName";
            this.lbPaperName.Size = new Size(72, 16);
            this.lbPaperName.TabIndex = 1;
            this.lbPaperName.Text = "试卷名称";
            // 
            // lblSubmitTime
            // 
            this.lblSubmitTime.AutoSize = true;
            this.lblSubmitTime.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSubmitTime.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblSubmitTime.Location = new Point(24, 88);
            this.lblSubmitTime.Name = "lblSubmitTime";
            this.lblSubmitTime.Size = new Size(72, 16);
            this.lblSubmitTime.TabIndex = 1;
            this.lblSubmitTime.Text = "提交时间";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AlternatingCellBackColor = Color.White;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgv.ColumnFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgv.ColumnForeColor = Color.FromArgb(102, 102, 102);
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(240, 245, 248);
            dataGridViewCellStyle2.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(240, 245, 248);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv.ColumnHeadersHeight = 50;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.TaskLogID,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column1,
            this.colView});
            this.dgv.ColumnSelectBackColor = Color.White;
            this.dgv.ColumnSelectForeColor = Color.FromArgb(102, 102, 102);
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.White;
            dataGridViewCellStyle8.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = Color.FromArgb(102, 102, 102);
            dataGridViewCellStyle8.SelectionBackColor = Color.FromArgb(59, 188, 240);
            dataGridViewCellStyle8.SelectionForeColor = Color.White;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgv.GridColor = SystemColors.GradientActiveCaption;
            this.dgv.HeadFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgv.HeadForeColor = Color.FromArgb(51, 51, 51);
            this.dgv.HeadSelectBackColor = Color.FromArgb(240, 245, 248);
            this.dgv.HeadSelectForeColor = Color.FromArgb(51, 51, 51);
            this.dgv.LineNumberForeColor = Color.FromArgb(102, 102, 102);
            this.dgv.Location = new Point(29, 231);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = SystemColors.Control;
            dataGridViewCellStyle9.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.SelectionBackColor = Color.White;
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            this.dgv.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle10.ForeColor = Color.FromArgb(102, 102, 102);
            dataGridViewCellStyle10.SelectionBackColor = Color.White;
            dataGridViewCellStyle10.SelectionForeColor = Color.FromArgb(102, 102, 102);
            this.dgv.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dgv.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgv.RowTemplate.DefaultCellStyle.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dgv.RowTemplate.DefaultCellStyle.ForeColor = Color.FromArgb(102, 102, 102);
            this.dgv.RowTemplate.DefaultCellStyle.SelectionBackColor = SystemColors.GradientInactiveCaption;
            this.dgv.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(102, 102, 102);
            this.dgv.RowTemplate.Height = 40;
            this.dgv.RowTemplate.ReadOnly = true;
            this.dgv.ScrollBars = ScrollBars.Vertical;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.ShowEditingIcon = false;
            this.dgv.Size = new Size(828, 274);
            this.dgv.TabIndex = 4;
            this.dgv.TitleBack = null;
            this.dgv.TitleBackColorBegin = Color.FromArgb(240, 245, 248);
            this.dgv.TitleBackColorEnd = Color.FromArgb(240, 245, 248);
            this.dgv.CellContentClick += new DataGridViewCellEventHandler(this.dgv_CellContentClick);
            this.dgv.Paint += new PaintEventHandler(this.dgv_Paint);
            // 
            // TaskLogID
            // 
            this.TaskLogID.DataPropertyName = "LogID";
            this.TaskLogID.HeaderText = "TaskLogID";
            this.TaskLogID.Name = "TaskLogID";
            this.TaskLogID.ReadOnly = true;
            this.TaskLogID.Visible = false;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Column2.DataPropertyName = "EndTime";
            dataGridViewCellStyle3.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.NullValue = null;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle3;
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "完成时间";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "Duration";
            dataGridViewCellStyle4.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Column3.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column3.FillWeight = 14.95704F;
            this.Column3.HeaderText = "时长";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "Score";
            dataGridViewCellStyle5.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Column4.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column4.FillWeight = 14.95704F;
            this.Column4.HeaderText = "成绩";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "TaskImg";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.NullValue = resources.GetObject("dataGridViewCellStyle6.NullValue");
            this.Column1.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column1.FillWeight = 6.822512F;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = DataGridViewTriState.True;
            this.Column1.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // colView
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new Font("微软雅黑", 7.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.colView.DefaultCellStyle = dataGridViewCellStyle7;
            this.colView.FillWeight = 18.50829F;
            this.colView.HeaderText = "操作";
            this.colView.LinkBehavior = LinkBehavior.HoverUnderline;
            this.colView.LinkColor = Color.FromArgb(52, 145, 203);
            this.colView.Name = "colView";
            this.colView.ReadOnly = true;
            this.colView.Resizable = DataGridViewTriState.True;
            this.colView.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colView.Text = "查看";
            this.colView.UseColumnTextForLinkValue = true;
            this.colView.VisitedLinkColor = Color.FromArgb(52, 145, 203);
            // 
            // pnlResult
            // 
            this.pnlResult.BackColor = Color.Transparent;
            this.pnlResult.BackgroundImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.ScoreBack;
            this.pnlResult.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlResult.BorderColor = Color.Empty;
            this.pnlResult.BorderLineStyle = ButtonBorderStyle.None;
            this.pnlResult.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlResult.BorderWidth = new Padding(0);
            this.pnlResult.Controls.Add(this.lbTip);
            this.pnlResult.Controls.Add(this.lbResultTitle);
            this.pnlResult.Location = new Point(29, 31);
            this.pnlResult.Name = "pnlResult";
            this.pnlResult.Radius = 150;
            this.pnlResult.RadiusBackColor = Color.Empty;
            this.pnlResult.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlResult.Size = new Size(158, 158);
            this.pnlResult.TabIndex = 0;
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbTip.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbTip.Location = new Point(49, 96);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new Size(65, 19);
            this.lbTip.TabIndex = 2;
            this.lbTip.Text = "最佳成绩";
            // 
            // lbResultTitle
            // 
            this.lbResultTitle.BackColor = Color.Transparent;
            this.lbResultTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lbResultTitle.ForeColor = Color.FromArgb(233, 55, 40);
            this.lbResultTitle.Location = new Point(32, 58);
            this.lbResultTitle.Margin = new Padding(0);
            this.lbResultTitle.Name = "lbResultTitle";
            this.lbResultTitle.Size = new Size(99, 33);
            this.lbResultTitle.TabIndex = 0;
            this.lbResultTitle.Text = "待完成";
            this.lbResultTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // frmTaskView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.dravofenPanel1);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlResult);
            this.Name = "frmTaskView";
            this.Size = new Size(886, 518);
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlResult.ResumeLayout(false);
            this.pnlResult.PerformLayout();
            this.ResumeLayout(false);
        }

        private DRAVOFEN.UI.Custom.DravofenPanel pnlResult;
        private Label lbResultTitle;
        private Label lbTaskName;
        private Label lbPaperName;
        private Label lblSubmitTime;
        private CCWin.SkinControl.SkinDataGridView dgv;
        private Label lbTip;
        private DRAVOFEN.Student.PC.UI.Components.StudentPCButton btnRestart;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private LinkLabel lbBack;
        private Label lbRemark;
        private FlowLayoutPanel flowLayoutPanel1;
        private LinkLabel lbRefresh;
        private DataGridViewTextBoxColumn TaskLogID;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewImageColumn Column1;
        private DataGridViewLinkColumn colView;
        private Timer timer1;
    }
}

/*
 * Lists the student's task log in a paged grid. LoadPage fetches one page on a worker task, then
 * on the UI context sets the page index and count, updates the page label and refills the rows,
 * tagging each row with its item. The link column opens frmTaskView for the row's item. The
 * previous and next labels move only within 1 to _pageCount.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 学习记录：按页列出做过的作业与练习及成绩，“查看”打开该作业的提交记录
    /// </summary>
    public class FrmStudyLog : UserControl
    {
        /// <summary>
        /// 当前页，从 1 开始
        /// </summary>
        private int _pageIndex = 1;
        /// <summary>
        /// Kept at least 1, and updated together with _pageIndex only when a page arrives.
        /// </summary>
        private int _pageCount = 1;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgv;
        private DataGridViewTextBoxColumn colTitle;
        private DataGridViewTextBoxColumn colPaper;
        private DataGridViewTextBoxColumn colEndTime;
        private DataGridViewTextBoxColumn colScore;
        private DataGridViewLinkColumn colView;
        private FlowLayoutPanel pnlPager;
        private Label lbPrev;
        private Label lbPage;
        private Label lbNext;

        public FrmStudyLog()
        {
            InitializeComponent();
        }

        private void FrmStudyLog_Load(object sender, EventArgs e)
        {
            LoadPage(1);
        }

        private void LoadPage(int pageIndex)
        {
            // Read once on the UI thread, so the request and the page count use the same size.
            int pageSize = PCSettings.Default.PageSize;
            Task.Factory.StartNew(() =>
            {
                UserTaskLogItem[] items = SingletonClass<TaskManager>.Instance.GetAllTask(pageSize, pageIndex, out int total);
                App.PostContext(() =>
                {
                    // The index is committed only when results arrive, so the previous and next
                    // bounds match the page shown.
                    _pageIndex = pageIndex;
                    // Ceiling division: total 25 with size 10 gives 34/10 = 3 pages, 30 gives
                    // 39/10 = 3, and 0 gives 0, raised to 1.
                    _pageCount = Math.Max(1, (total + pageSize - 1) / pageSize);
                    lbPage.Text = string.Format("{0}/{1}", _pageIndex, _pageCount);
                    dgv.Rows.Clear();
                    // The rows are cleared before this check, so a null result leaves an empty
                    // grid.
                    if (items == null) return;
                    foreach (var item in items)
                    {
                        // An EndTime in Unix seconds above 0 marks a finished task; unfinished
                        // rows show the Status text in the time column and "-" as the score.
                        bool finished = item.EndTime > 0;
                        int i = dgv.Rows.Add(item.Title, item.PaperName,
                            finished ? TimeUntils.TimeByUnixSeconds(item.EndTime).ToString(Consts.DataTimeFormat) : item.Status,
                            finished ? item.UserScore.ToString("0.#") : "-",
                            "查看");
                        // The tag carries the item to the click handler.
                        dgv.Rows[i].Tag = item;
                    }
                });
            });
        }

        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row (index -1) and the other columns are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex != colView.Index) return;
            var item = dgv.Rows[e.RowIndex].Tag as UserTaskLogItem;
            if (item == null) return;
            // Init runs on the view as it is shown, receiving this row's item.
            App.ShowView<frmTaskView>(v => v.Init(item));
        }

        private void lbPrev_Click(object sender, EventArgs e)
        {
            if (_pageIndex > 1) LoadPage(_pageIndex - 1);
        }

        private void lbNext_Click(object sender, EventArgs e)
        {
            if (_pageIndex < _pageCount) LoadPage(_pageIndex + 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A null handler makes a static grey label, used for the page text.
        /// </summary>
        private static Label PagerLabel(string name, string text, EventHandler click)
        {
            var lb = new Label
            {
                AutoSize = true,
                Cursor = click == null ? Cursors.Default : Cursors.Hand,
                ForeColor = click == null ? Color.FromArgb(102, 102, 102) : Color.FromArgb(1, 162, 248),
                Margin = new Padding(10, 8, 10, 0),
                Name = name,
                Text = text
            };
            if (click != null) lb.Click += click;
            return lb;
        }

        /// <summary>
        /// The pager flows right to left with lbNext added first, so the controls read 上一页, page,
        /// 下一页 at the right edge; the grid is added before the pager, so the pager docks to the
        /// bottom first and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv = new DataGridView();
            this.colTitle = new DataGridViewTextBoxColumn();
            this.colPaper = new DataGridViewTextBoxColumn();
            this.colEndTime = new DataGridViewTextBoxColumn();
            this.colScore = new DataGridViewTextBoxColumn();
            this.colView = new DataGridViewLinkColumn();
            this.pnlPager = new FlowLayoutPanel();
            this.lbPrev = PagerLabel("lbPrev", "上一页", this.lbPrev_Click);
            this.lbPage = PagerLabel("lbPage", "1/1", null);
            this.lbNext = PagerLabel("lbNext", "下一页", this.lbNext_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersHeight = 40;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] { this.colTitle, this.colPaper, this.colEndTime, this.colScore, this.colView });
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowTemplate.Height = 36;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.TabIndex = 0;
            this.dgv.CellContentClick += new DataGridViewCellEventHandler(this.dgv_CellContentClick);
            // 
            // columns
            // 
            this.colTitle.HeaderText = "名称";
            this.colTitle.Name = "colTitle";
            this.colTitle.FillWeight = 30F;
            this.colPaper.HeaderText = "内容";
            this.colPaper.Name = "colPaper";
            this.colPaper.FillWeight = 30F;
            this.colEndTime.HeaderText = "完成时间";
            this.colEndTime.Name = "colEndTime";
            this.colEndTime.FillWeight = 20F;
            this.colScore.HeaderText = "得分";
            this.colScore.Name = "colScore";
            this.colScore.FillWeight = 10F;
            this.colView.HeaderText = "操作";
            this.colView.Name = "colView";
            this.colView.FillWeight = 10F;
            // 
            // pnlPager
            // 
            this.pnlPager.Controls.Add(this.lbNext);
            this.pnlPager.Controls.Add(this.lbPage);
            this.pnlPager.Controls.Add(this.lbPrev);
            this.pnlPager.Dock = DockStyle.Bottom;
            this.pnlPager.FlowDirection = FlowDirection.RightToLeft;
            this.pnlPager.Name = "pnlPager";
            this.pnlPager.Size = new Size(624, 36);
            this.pnlPager.TabIndex = 1;
            // 
            // FrmStudyLog
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.pnlPager);
            this.Name = "FrmStudyLog";
            this.Size = new Size(624, 460);
            this.Load += new EventHandler(this.FrmStudyLog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.pnlPager.ResumeLayout(false);
            this.pnlPager.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

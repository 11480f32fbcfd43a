/*
 * Builds a word score table from an AnalysisResponse. InitData clears the TableLayoutPanel and
 * refills it through AddRow: first a pale header row ("单词" plus each stage's ToDescr text), then
 * one white row per word. AddRow puts each row at the next index and colours the result cells. The
 * designer code sets five columns, one for the word and one for each of the four stages.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 单词成绩：每个单词一行，列出跟读、选图、选义、拼写各环节的结果
    /// </summary>
    public class ViewWordResult : View2
    {
        /// <summary>
        /// The order of the result columns. Its length plus the word column must equal the
        /// ColumnCount of 5 set in InitializeComponent.
        /// </summary>
        private static readonly TopicContentType[] Stages = { TopicContentType.Listen, TopicContentType.Test, TopicContentType.DictationChinese, TopicContentType.DictationSpelling };

        private Label lbTitle;
        private Label lbSummary;
        private Panel pnlScroll;
        private TableLayoutPanel pnlTable;

        public ViewWordResult()
        {
            InitializeComponent();
        }

        public override LayoutPage GetLayout()
        {
            return ViewTaskPageLayoutBack.Instance;
        }

        public void InitData(AnalysisResponse resp)
        {
            // A null response or null Items gives a table with only the header row, and the
            // summary reads "共 0 个单词".
            var items = resp?.Items ?? new AnalysisItem[0];
            this.pnlTable.SuspendLayout();
            this.pnlTable.Controls.Clear();
            this.pnlTable.RowStyles.Clear();
            // AddRow takes each new row index from RowCount, so this reset makes the header land
            // in row 0 again.
            this.pnlTable.RowCount = 0;

            AddRow(Color.FromArgb(242, 249, 255), new[] { "单词" }.Concat(Stages.Select(p => p.ToDescr())).ToArray());
            foreach (var item in items)
            {
                // Each stage shows the text of the first sub-item of that type; a missing stage or
                // null Items shows "-".
                var results = Stages.Select(t => item.Items?.FirstOrDefault(p => p.Type == t)?.Text ?? "-");
                AddRow(Color.White, new[] { item.Title }.Concat(results).ToArray());
            }
            this.pnlTable.ResumeLayout();
            this.lbSummary.Text = string.Format("共 {0} 个单词", items.Length);
        }

        private void AddRow(Color backColor, string[] cells)
        {
            // The post-increment gives row the old count, so the header gets 0 and the first word
            // gets 1.
            int row = this.pnlTable.RowCount++;
            this.pnlTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            for (int i = 0; i < cells.Length; i++)
            {
                Color foreColor = DRAVOFENSkinConfig.DefaultForeColor;
                // The header row and the word column keep the default colour. Otherwise "√" gets
                // the correct colour, "×" gets the error colour, and any other text, including
                // "-", goes to GetScoreColor.
                if (row > 0 && i > 0)
                {
                    foreColor = cells[i] == "√" ? DRAVOFENSkinConfig.CorrectForeColor
                        : cells[i] == "×" ? DRAVOFENSkinConfig.ErrorForeColor : AppHelper.GetScoreColor(cells[i]);
                }
                this.pnlTable.Controls.Add(new Label()
                {
                    BackColor = backColor,
                    Dock = DockStyle.Fill,
                    ForeColor = foreColor,
                    Margin = new Padding(0),
                    Text = cells[i],
                    TextAlign = ContentAlignment.MiddleCenter
                }, i, row);
            }
        }

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbSummary = new System.Windows.Forms.Label();
            this.pnlScroll = new System.Windows.Forms.Panel();
            this.pnlTable = new System.Windows.Forms.TableLayoutPanel();
            this.pnlScroll.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle.Location = new System.Drawing.Point(20, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Text = "单词成绩";
            // 
            // lbSummary
            // 
            this.lbSummary.AutoSize = true;
            this.lbSummary.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbSummary.Location = new System.Drawing.Point(160, 22);
            this.lbSummary.Name = "lbSummary";
            // 
            // pnlScroll
            // 
            this.pnlScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlScroll.AutoScroll = true;
            this.pnlScroll.Controls.Add(this.pnlTable);
            this.pnlScroll.Location = new System.Drawing.Point(20, 60);
            this.pnlScroll.Name = "pnlScroll";
            this.pnlScroll.Size = new System.Drawing.Size(827, 436);
            // 
            // pnlTable
            // 
            this.pnlTable.AutoSize = true;
            this.pnlTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pnlTable.ColumnCount = 5;
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.pnlTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18F));
            this.pnlTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTable.Name = "pnlTable";
            this.pnlTable.Size = new System.Drawing.Size(810, 0);
            // 
            // ViewWordResult
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbSummary);
            this.Controls.Add(this.pnlScroll);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Name = "ViewWordResult";
            this.Size = new System.Drawing.Size(867, 511);
            this.pnlScroll.ResumeLayout(false);
            this.pnlScroll.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

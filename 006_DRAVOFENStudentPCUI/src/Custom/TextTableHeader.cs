/*
 * A results-table header whose three columns split the width 70/15/15, like each row. Setting
 * TableName shows or hides a bold title above the columns and resizes the control to fit.
 */
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    /// <summary>
    /// 成绩表表头：可选的表名与列名（内容、得分、录音），列宽与 TextTableRow 一致
    /// </summary>
    public class TextTableHeader : UserControl
    {
        private Label lbTableName;
        private TableLayoutPanel tlpColumns;

        public TextTableHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表名；为空时只显示列名
        /// </summary>
        public string TableName
        {
            get { return this.lbTableName.Text; }
            set
            {
                this.lbTableName.Text = value;
                this.lbTableName.Visible = !string.IsNullOrEmpty(value);
                // With the title visible the height is 36 + 36 = 72; with it hidden the height
                // falls back to the column strip's 36.
                this.Height = this.tlpColumns.Height + (this.lbTableName.Visible ? this.lbTableName.Height : 0);
            }
        }

        private static Label ColumnLabel(string text)
        {
            return new Label()
            {
                Dock = DockStyle.Fill,
                ForeColor = System.Drawing.Color.FromArgb(102, 102, 102),
                Text = text,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };
        }

        private void InitializeComponent()
        {
            this.lbTableName = new System.Windows.Forms.Label();
            this.tlpColumns = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // lbTableName
            // 
            this.lbTableName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbTableName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbTableName.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTableName.Name = "lbTableName";
            this.lbTableName.Size = new System.Drawing.Size(627, 36);
            this.lbTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTableName.Visible = false;
            // 
            // tlpColumns
            // 
            this.tlpColumns.BackColor = System.Drawing.Color.FromArgb(242, 249, 255);
            this.tlpColumns.ColumnCount = 3;
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpColumns.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpColumns.Controls.Add(ColumnLabel("内容"), 0, 0);
            this.tlpColumns.Controls.Add(ColumnLabel("得分"), 1, 0);
            this.tlpColumns.Controls.Add(ColumnLabel("录音"), 2, 0);
            this.tlpColumns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpColumns.Name = "tlpColumns";
            this.tlpColumns.RowCount = 1;
            this.tlpColumns.Size = new System.Drawing.Size(627, 36);
            // 
            // TextTableHeader
            // 
            this.Controls.Add(this.tlpColumns);
            this.Controls.Add(this.lbTableName);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Name = "TextTableHeader";
            this.Size = new System.Drawing.Size(627, 36);
            this.ResumeLayout(false);
        }
    }
}

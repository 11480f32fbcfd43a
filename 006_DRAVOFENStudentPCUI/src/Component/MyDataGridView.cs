/*
 * Turns the standard grid into a preset, read-only-looking list and paints a placeholder message
 * over the empty area whenever it has no rows. The constructor fixes the whole look: flat borders,
 * grey centred headers, fill-width columns and single full-row selection. Setting the message
 * text, font, colour or alignment stores the value and calls Refresh, so the change shows at once.
 * OnPaint lets the base grid draw first, then draws the message with the shared tooltipFormat.
 * Only the EmptyTipAlign setter writes the alignment into tooltipFormat.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Component
{
    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// Placeholder text drawn by OnPaint when the grid has no rows; setting it to null turns
        /// the placeholder off.
        /// </summary>
        public string emptyTooltip = "没有数据";
        /// <summary>
        /// Null until set; OnPaint then falls back to a 12pt 宋体 font.
        /// </summary>
        private Font emptyTooltipFont;
        private Color emptyTooltipColor = ColorTranslator.FromHtml("#666666");
        private ContentAlignment emptyTipAlign = ContentAlignment.MiddleCenter;
        /// <summary>
        /// Starts with StringFormat defaults, so until EmptyTipAlign is set the message is placed
        /// top-left within its rectangle, not by the MiddleCenter value held in emptyTipAlign.
        /// </summary>
        private StringFormat tooltipFormat = new StringFormat();

        public MyDataGridView()
            : base()
        {
            // Columns are not built from the data source, so callers must add every column
            // themselves before binding.
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeColumns = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.BackgroundColor = Color.White;
            this.BorderStyle = BorderStyle.None;
            this.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            // Header style: the grey back colour only takes effect because
            // EnableHeadersVisualStyles is turned off below.
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(204, 204, 204);
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.ColumnHeadersHeight = 30;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Editable cells enter edit mode as soon as they are selected, with no extra click or
            // key press.
            this.EditMode = DataGridViewEditMode.EditOnEnter;
            this.EnableHeadersVisualStyles = false;
            this.GridColor = Color.FromArgb(238, 238, 238);
            this.Location = new Point(1, 1);
            this.MultiSelect = false;
            this.RowHeadersVisible = false;
            // Default style for data rows: the selection colours are close to the normal ones, so
            // a selected row is only lightly highlighted.
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(51, 51, 51);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.SelectionForeColor = Color.FromArgb(51, 51, 51);
            this.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.RowTemplate.Height = 34;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        public string EmptyTooltip
        {
            get { return emptyTooltip; }
            set
            {
                emptyTooltip = value;
                Refresh();
            }
        }

        public Font EmptyTooltipFont
        {
            get { return emptyTooltipFont; }
            set
            {
                emptyTooltipFont = value;
                Refresh();
            }
        }

        public Color EmptyTooltipColor
        {
            get { return emptyTooltipColor; }
            set
            {
                emptyTooltipColor = value;
                Refresh();
            }
        }

        /// <summary>
        /// The setter turns the nine-way ContentAlignment into the vertical (LineAlignment) and
        /// horizontal (Alignment) values of tooltipFormat. For example, BottomRight gives Far/Far,
        /// and any value outside the nine cases is centred both ways.
        /// </summary>
        public ContentAlignment EmptyTipAlign
        {
            get { return emptyTipAlign; }
            set
            {
                emptyTipAlign = value;
                StringAlignment verticalAlign;
                StringAlignment horizontalAlign;
                switch (EmptyTipAlign)
                {
                    case ContentAlignment.TopLeft: verticalAlign = StringAlignment.Near; horizontalAlign = StringAlignment.Near; break;
                    case ContentAlignment.TopCenter: verticalAlign = StringAlignment.Near; horizontalAlign = StringAlignment.Center; break;
                    case ContentAlignment.TopRight: verticalAlign = StringAlignment.Near; horizontalAlign = StringAlignment.Far; break;
                    case ContentAlignment.MiddleLeft: verticalAlign = StringAlignment.Center; horizontalAlign = StringAlignment.Near; break;
                    case ContentAlignment.MiddleCenter: verticalAlign = StringAlignment.Center; horizontalAlign = StringAlignment.Center; break;
                    case ContentAlignment.MiddleRight: verticalAlign = StringAlignment.Center; horizontalAlign = StringAlignment.Far; break;
                    case ContentAlignment.BottomLeft: verticalAlign = StringAlignment.Far; horizontalAlign = StringAlignment.Near; break;
                    case ContentAlignment.BottomCenter: verticalAlign = StringAlignment.Far; horizontalAlign = StringAlignment.Center; break;
                    case ContentAlignment.BottomRight: verticalAlign = StringAlignment.Far; horizontalAlign = StringAlignment.Far; break;
                    default: verticalAlign = StringAlignment.Center; horizontalAlign = StringAlignment.Center; break;
                }
                tooltipFormat.LineAlignment = verticalAlign;
                tooltipFormat.Alignment = horizontalAlign;
                Refresh();
            }
        }

        /// <summary>
        /// Draws the grid first, then the placeholder on top, so the message appears over the empty
        /// background and never under the headers.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the row count is checked, so a grid with columns but no rows still shows the
            // message.
            if (Rows.Count==0 && EmptyTooltip!= null)
            {
                using (Brush brush = new SolidBrush(EmptyTooltipColor))
                {
                    Font font = EmptyTooltipFont;
                    if (font == null)
                    {
                        font = new Font("宋体",12, FontStyle.Regular, GraphicsUnit.Point);
                    }
                    // Leaves a 10px margin at the left and right and starts 40px down, below the
                    // 30px header. For example, a 300x200 grid gives the rectangle (10, 40, 280,
                    // 160).
                    Rectangle rect = new Rectangle(10, 40, Width - 20, Height -40);
                    e.Graphics.DrawString(EmptyTooltip,font,brush,rect,tooltipFormat);
                }
            }
        }
    }
}

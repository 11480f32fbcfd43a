// Stand-in for CSkin's CCWin.SkinControl.SkinDataGridView (CSkin is not to be had): a
// DataGridView whose skin colours map onto the grid's own cell styles: Column* onto the cells,
// Head* onto the column headers, AlternatingCellBackColor onto alternating rows and
// LineNumberForeColor onto the row headers. The column headers are painted over TitleBack, or a
// vertical gradient from TitleBackColorBegin to TitleBackColorEnd once those are set. A link
// column's UseColumnTextForLinkValue reaches the rows bound later, as in .NET.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinDataGridView : DataGridView
    {
        private Image m_TitleBack;
        private Color m_TitleBackColorBegin;
        private Color m_TitleBackColorEnd;

        public Color AlternatingCellBackColor
        {
            get { return AlternatingRowsDefaultCellStyle.BackColor; }
            set { AlternatingRowsDefaultCellStyle.BackColor = value; }
        }

        public Font ColumnFont
        {
            get { return DefaultCellStyle.Font; }
            set { DefaultCellStyle.Font = value; }
        }

        public Color ColumnForeColor
        {
            get { return DefaultCellStyle.ForeColor; }
            set { DefaultCellStyle.ForeColor = value; }
        }

        public Color ColumnSelectBackColor
        {
            get { return DefaultCellStyle.SelectionBackColor; }
            set { DefaultCellStyle.SelectionBackColor = value; }
        }

        public Color ColumnSelectForeColor
        {
            get { return DefaultCellStyle.SelectionForeColor; }
            set { DefaultCellStyle.SelectionForeColor = value; }
        }

        public Font HeadFont
        {
            get { return ColumnHeadersDefaultCellStyle.Font; }
            set { ColumnHeadersDefaultCellStyle.Font = value; }
        }

        public Color HeadForeColor
        {
            get { return ColumnHeadersDefaultCellStyle.ForeColor; }
            set { ColumnHeadersDefaultCellStyle.ForeColor = value; }
        }

        public Color HeadSelectBackColor
        {
            get { return ColumnHeadersDefaultCellStyle.SelectionBackColor; }
            set { ColumnHeadersDefaultCellStyle.SelectionBackColor = value; }
        }

        public Color HeadSelectForeColor
        {
            get { return ColumnHeadersDefaultCellStyle.SelectionForeColor; }
            set { ColumnHeadersDefaultCellStyle.SelectionForeColor = value; }
        }

        public Color LineNumberForeColor
        {
            get { return RowHeadersDefaultCellStyle.ForeColor; }
            set { RowHeadersDefaultCellStyle.ForeColor = value; }
        }

        public Image TitleBack
        {
            get { return m_TitleBack; }
            set
            {
                m_TitleBack = value;
                Invalidate();
            }
        }

        public Color TitleBackColorBegin
        {
            get { return m_TitleBackColorBegin; }
            set
            {
                m_TitleBackColorBegin = value;
                Invalidate();
            }
        }

        public Color TitleBackColorEnd
        {
            get { return m_TitleBackColorEnd; }
            set
            {
                m_TitleBackColorEnd = value;
                Invalidate();
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1 || (m_TitleBack == null && m_TitleBackColorBegin.IsEmpty))
                return;
            if (m_TitleBack != null)
            {
                e.Graphics.DrawImage(m_TitleBack, e.CellBounds);
            }
            else
            {
                Color end = m_TitleBackColorEnd.IsEmpty ? m_TitleBackColorBegin : m_TitleBackColorEnd;
                using (var brush = new LinearGradientBrush(e.CellBounds, m_TitleBackColorBegin, end, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, e.CellBounds);
                }
            }
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background);
            e.Handled = true;
        }

        /// <summary>
        /// A link column's UseColumnTextForLinkValue holds for the rows bound after it is set, as
        /// in .NET (Mono gives it only to the rows already there), so those links show the column
        /// text and can be clicked.
        /// </summary>
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    var link = cell as DataGridViewLinkCell;
                    if (link != null)
                        link.UseColumnTextForLinkValue = ((DataGridViewLinkColumn)cell.OwningColumn).UseColumnTextForLinkValue;
                }
            }
            base.OnDataBindingComplete(e);
        }
    }
}

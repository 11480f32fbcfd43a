/*
 * Shows a reading-analysis result. InitData writes the response's score, title, content and
 * duration into the summary labels, then rebuilds pnlTable as a header followed by one
 * TextTableRow per returned item, plus a row for the unshown count when Count differs from Data's
 * length. OnDeactivated disposes and removes those TextTableRow controls when the page is left.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;

namespace DRAVOFEN.Student.PC.UI.Pages
{
    public partial class ViewReadResult : View2
    {
        public ViewReadResult()
        {
            InitializeComponent();
        }

        public override LayoutPage GetLayout()
        {
            return ViewTaskPageLayoutBack.Instance;
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // The controls are copied to a list first, because removing them from
            // pnlTable.Controls during the loop would change the collection being enumerated.
            foreach (Control item in pnlTable.Controls.Cast<Control>().ToList())
            {
                if (item is TextTableRow)
                {
                    TextTableRow control = item as TextTableRow;
                    control.Dispose();
                    pnlTable.Controls.Remove(control);
                }
            }
        }

        public void InitData(ReadAnalysisResponse _Resp)
        {
            if (_Resp == null)
            {
                return;
            }

            lblScore.Text = $"得分：{_Resp.Result}";
            lblTaskName.Text = $"作业：{_Resp.Title}";
            lbPaperName.Text = $"试卷：{_Resp.Content}";
            lbLongTime.Text = $"用时：{_Resp.Duration}";

            // Clearing controls, row styles and count first means a second call replaces the
            // previous response's rows instead of appending to them.
            pnlTable.Controls.Clear();
            pnlTable.RowStyles.Clear();
            pnlTable.RowCount = 0;

            addChild(new TextTableHeader());

            bool isPartialResult = _Resp.Count != _Resp.Data?.Length;

            if (_Resp.Data != null)
            {
                int length = 0;

                // Example: NoScore with Count 8 and 5 items gives length min(2, 5) = 2, so two
                // rows are shown and the ellipsis row gets 8 - 2 = 6.
                switch (_Resp.ShowScoreType)
                {
                    case ShowResultType.OnlyScore:
                    case ShowResultType.WithAnalysis:
                        length = _Resp.Data.Length;
                        break;
                    case ShowResultType.NoScore:
                    case ShowResultType.None:
                    default:
                        length = Math.Min(2, _Resp.Data.Length);
                        break;
                }
                // Only a partial result is cut to length rows, so that the ellipsis below counts
                // every row not shown; a whole result lists all its rows.
                foreach (var item in isPartialResult ? _Resp.Data.Take(length) : _Resp.Data)
                {
                    var uc = new TextTableRow(item) { LogId = _Resp.LogId };
                    addChild(uc);
                }

                //只显示部分结果时，添加省略显示项
                if (isPartialResult)
                {
                    var ellipsis = new TextTableRow(_Resp.Count - length);
                    addChild(ellipsis);
                }
            }

            pnlTable.RowCount = pnlTable.Controls.Count + 1;
        }

        private void addChild(UserControl uc)
        {
            uc.Dock = DockStyle.Top;
            pnlTable.RowStyles.Add(new RowStyle());
            // The row index is the control count before adding, so each child lands in the next
            // free row below the previous one.
            pnlTable.Controls.Add(uc, 0, pnlTable.Controls.Count);
        }
    }
}

/*
 * Shows the user's order list. The constructor puts a waiting indicator in the table, and on load
 * the orders are fetched on a background task. The table is then rebuilt on the UI thread through
 * App.PostContext, with one row per order or a no-data item when the result is null or empty. The
 * back label replaces this view in the parent with FrmVIPCenter.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public partial class FrmVIPLog : UserControl
    {
        /// <summary>
        /// This is cast to UserMain only when Back is clicked, and it is handed on to FrmVIPCenter.
        /// </summary>
        private object _parent;
        private PageWait _pageWait;

        public FrmVIPLog(object parent)
        {
            InitializeComponent();
            _parent = parent;

            // It is added to the table so that the load handler's Controls.Clear removes it.
            _pageWait = new PageWait() { Dock = DockStyle.Fill, Visible = true };
            tableLayoutPanel1.Controls.Add(_pageWait);
        }

        private void frmVIPCenter_Load(object sender, EventArgs e)
        {
            Task.Factory.StartNew(() =>
            {
                // This runs off the UI thread, so controls are only touched inside the posted
                // action.
                var orders = SingletonClass<AccountManager>.Instance.GetUserOrders();
                App.PostContext(new Action(() =>
                {
                    _pageWait.Visible = false;
                    tableLayoutPanel1.SuspendLayout();
                    tableLayoutPanel1.Controls.Clear();
                    tableLayoutPanel1.RowStyles.Clear();
                    // Rows start again from zero so that each order adds its own fixed 100-pixel
                    // row style.
                    tableLayoutPanel1.RowCount = 0;

                    if (orders == null || orders.Count() < 1)
                    {
                        // The size comes from this control's size, so at 849 by 444 it is 819 by
                        // 144.
                        var noData = AppHelper.GetNoData(this.Width - 30, this.Height - 300, "暂无数据");
                        tableLayoutPanel1.Controls.Add(noData);
                        tableLayoutPanel1.ResumeLayout();
                        return;
                    }

                    foreach (var order in orders)
                    {
                        tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 100));
                        var item = new UcOrderItem(order.Title, order.NO, TimeUntils.TimeByUnixSeconds(order.Time).ToString(Consts.DataTimeFormat), order.Total, order.Price, order.Status);
                        item.Dock = DockStyle.Top;
                        tableLayoutPanel1.Controls.Add(item);
                    }

                    tableLayoutPanel1.ResumeLayout();
                }));
            });
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            var userMain = _parent as UserMain;
            if (userMain == null) return;
            userMain.AddControl(new FrmVIPCenter(_parent), "");
        }
    }
}

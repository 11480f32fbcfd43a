/*
 * Shows one order as a fixed-size row: the title, order number and time on the left, and the
 * amounts and status on the right. All text is filled once in the constructor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 充值记录中的一条订单
    /// </summary>
    public class UcOrderItem : UserControl
    {
        private IContainer components;
        private DravofenPanel pnlRoot;
        private Label lbTitle;
        private Label lbNo;
        private Label lbTime;
        private Label lbPrice;
        private Label lbStatus;

        /// <param name="title">订单标题</param>
        /// <param name="no">订单号</param>
        /// <param name="time">下单时间</param>
        /// <param name="total">订单金额</param>
        /// <param name="price">实付金额</param>
        /// <param name="status">订单状态</param>
        public UcOrderItem(string title, string no, string time, decimal total, decimal price, string status)
        {
            InitializeComponent();
            lbTitle.Text = title;
            lbNo.Text = "订单号：" + no;
            lbTime.Text = "下单时间：" + time;
            // For example, total 30 and price 25.5 give "订单金额：¥30.00    实付：¥25.50", since {0:0.00}
            // always prints two decimals.
            lbPrice.Text = string.Format("订单金额：¥{0:0.00}    实付：¥{1:0.00}", total, price);
            lbStatus.Text = status;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlRoot = new DravofenPanel();
            this.lbTitle = new Label();
            this.lbNo = new Label();
            this.lbTime = new Label();
            this.lbPrice = new Label();
            this.lbStatus = new Label();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BorderColor = Color.FromArgb(225, 220, 220);
            this.pnlRoot.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlRoot.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlRoot.Controls.Add(this.lbStatus);
            this.pnlRoot.Controls.Add(this.lbPrice);
            this.pnlRoot.Controls.Add(this.lbTime);
            this.pnlRoot.Controls.Add(this.lbNo);
            this.pnlRoot.Controls.Add(this.lbTitle);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Location = new Point(0, 0);
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 0;
            this.pnlRoot.RadiusBackColor = Color.Empty;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlRoot.Size = new Size(760, 100);
            this.pnlRoot.TabIndex = 0;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbTitle.Location = new Point(10, 12);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "会员";
            // 
            // lbNo
            // 
            this.lbNo.AutoSize = true;
            this.lbNo.ForeColor = Color.Gray;
            this.lbNo.Location = new Point(12, 44);
            this.lbNo.Name = "lbNo";
            this.lbNo.TabIndex = 1;
            this.lbNo.Text = "订单号：";
            // 
            // lbTime
            // 
            this.lbTime.AutoSize = true;
            this.lbTime.ForeColor = Color.Gray;
            this.lbTime.Location = new Point(12, 68);
            this.lbTime.Name = "lbTime";
            this.lbTime.TabIndex = 2;
            this.lbTime.Text = "下单时间：";
            // 
            // lbPrice
            // 
            this.lbPrice.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbPrice.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbPrice.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbPrice.Location = new Point(400, 14);
            this.lbPrice.Name = "lbPrice";
            this.lbPrice.Size = new Size(350, 20);
            this.lbPrice.TabIndex = 3;
            this.lbPrice.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbStatus
            // 
            this.lbStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbStatus.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbStatus.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbStatus.Location = new Point(550, 60);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(200, 20);
            this.lbStatus.TabIndex = 4;
            this.lbStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // UcOrderItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcOrderItem";
            this.Size = new Size(760, 100);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

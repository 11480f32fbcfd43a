/*
 * Shows the signed-in user's VIP membership state above a fixed grid of six feature tiles, with
 * links to the payment log, the renewal/code page and a privilege web page. On load, the current
 * login is read from the SystemManager singleton and the status labels and button text are set
 * from its VIP data. The click handlers only navigate when the parent given to the constructor is
 * a UserMain. They then hand that same parent to the new child view.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    ///     VIP中心
    /// </summary>
    public class FrmVIPCenter : UserControl
    {
        /// <summary>
        ///     父控件
        /// </summary>
        private readonly object _parent;

        /// <summary>
        ///     VIP中心
        /// </summary>
        /// <param name="parent"></param>
        public FrmVIPCenter(object parent)
        {
            InitializeComponent();
            // Kept as object and pattern-matched to UserMain on each click. Child views receive
            // the same object so they can navigate further.
            _parent = parent;
        }

        /// <summary>
        ///     窗体加载
        /// </summary>
        private void frmVIPCenter_Load(object sender, System.EventArgs e)
        {
            toolTip1.SetToolTip(lbMore, "点击打开浏览器查看详情");
            LoginResponse loginUser = SingletonClass<SystemManager>.Instance.CurrentLogin;
            // With no login, the designer placeholder texts stay visible, such as "已开通" and the
            // sample date.
            if (loginUser == null)
            {
                return;
            }
            // A null VIP block counts as a regular user. Both labels are blanked, and the button
            // keeps its designer text "去开通".
            if (loginUser.VIP == null || !loginUser.VIP.IsVip)
            {
                //1.如果是普通用户没有时间限制，如果是VIP用户，需要显示时长
                lbVipStatus.Text = lbVIPEndTime.Text = string.Empty;
            }
            else
            {
                btnVip.Text = "去续费";

                lbVipStatus.Text = "已开通";
                // ExpiryDate is converted by TimeUntils.TimeByUnixSeconds and shown as date only,
                // so the time of day is dropped.
                lbVIPEndTime.Text = "会员有效期至：" + TimeUntils.TimeByUnixSeconds(loginUser.VIP.ExpiryDate).ToString("yyyy-MM-dd");
            }
        }

        /// <summary>
        ///     充值记录
        /// </summary>
        private void lbPayLog_Click(object sender, System.EventArgs e)
        {
            // A null or non-UserMain parent makes the click do nothing.
            if (!(this._parent is UserMain parent))
            {
                return;
            }
            parent.AddControl(new FrmVIPLog(this._parent), "");
        }

        /// <summary>
        ///     继续充值
        /// </summary>
        private void btnVip_Click(object sender, System.EventArgs e)
        {
            if (!(this._parent is UserMain parent))
            {
                return;
            }
            // Opens the same page for first purchase and renewal; only the button text differs by
            // VIP state.
            parent.AddControl(new FrmVipCode(this._parent), "");
        }

        /// <summary>
        /// Wired to lbMore's Click in InitializeComponent, not to label1.
        /// </summary>
        private void label2_Click(object sender, System.EventArgs e)
        {
            // The relative path is appended to ServerUrl with no separator added.
            App.OpenUrl(Properties.PCSettings.Default.ServerUrl + "student/Vip/Privilege");
        }

        /// <summary>
        ///     释放资源
        /// </summary>
        /// <param name="disposing">
        ///     为true则释放托管资源和非托管资源;
        ///     为false则仅释放非托管资源。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        ///     设计器生成的方法,禁止编辑代码
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbPayLog = new System.Windows.Forms.Label();
            this.lbNavigation = new System.Windows.Forms.Label();
            this.pnlTop = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlItems = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ucVipItem6 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.ucVipItem5 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.ucVipItem4 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.ucVipItem3 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.ucVipItem2 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.ucVipItem1 = new DRAVOFEN.Student.PC.UI.UserCenter.ucVipItem();
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lbMore = new System.Windows.Forms.Label();
            this.pnlStatus = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnVip = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lbVIPEndTime = new System.Windows.Forms.Label();
            this.lbVipStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlTop.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlItems.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.dravofenPanel1.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbPayLog
            // 
            this.lbPayLog.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbPayLog.AutoSize = true;
            this.lbPayLog.BackColor = System.Drawing.Color.Transparent;
            this.lbPayLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPayLog.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbPayLog.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(162)))), ((int)(((byte)(248)))));
            this.lbPayLog.Location = new System.Drawing.Point(772, 24);
            this.lbPayLog.Name = "lbPayLog";
            this.lbPayLog.Size = new System.Drawing.Size(37, 20);
            this.lbPayLog.TabIndex = 8;
            this.lbPayLog.Text = "记录";
            this.lbPayLog.Click += new System.EventHandler(this.lbPayLog_Click);
            // 
            // lbNavigation
            // 
            this.lbNavigation.AutoSize = true;
            this.lbNavigation.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbNavigation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbNavigation.Location = new System.Drawing.Point(20, 20);
            this.lbNavigation.Name = "lbNavigation";
            this.lbNavigation.Size = new System.Drawing.Size(88, 25);
            this.lbNavigation.TabIndex = 9;
            this.lbNavigation.Text = "会员中心";
            // 
            // pnlTop
            // 
            this.pnlTop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.pnlTop.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlTop.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlTop.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlTop.Controls.Add(this.lbNavigation);
            this.pnlTop.Controls.Add(this.lbPayLog);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.pnlTop.Radius = 0;
            this.pnlTop.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlTop.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlTop.Size = new System.Drawing.Size(832, 50);
            this.pnlTop.TabIndex = 15;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlItems);
            this.pnlContent.Controls.Add(this.pnlStatus);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 50);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(832, 487);
            this.pnlContent.TabIndex = 3;
            // 
            // pnlItems
            // 
            this.pnlItems.BorderColor = System.Drawing.Color.Gray;
            this.pnlItems.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.pnlItems.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlItems.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlItems.Controls.Add(this.tableLayoutPanel1);
            this.pnlItems.Controls.Add(this.dravofenPanel1);
            this.pnlItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItems.Location = new System.Drawing.Point(0, 145);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Radius = 0;
            this.pnlItems.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlItems.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlItems.Size = new System.Drawing.Size(832, 342);
            this.pnlItems.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem6, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem5, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ucVipItem1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 53);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(832, 286);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // ucVipItem6
            // 
            this.ucVipItem6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem6.AutoSize = true;
            this.ucVipItem6.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem6.Desc = "自由学习不设限";
            this.ucVipItem6.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._04;
            this.ucVipItem6.Location = new System.Drawing.Point(573, 172);
            this.ucVipItem6.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem6.Name = "ucVipItem6";
            this.ucVipItem6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem6.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem6.TabIndex = 17;
            this.ucVipItem6.Title = "无限次训练";
            // 
            // ucVipItem5
            // 
            this.ucVipItem5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem5.AutoSize = true;
            this.ucVipItem5.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem5.Desc = "针对性分析测评";
            this.ucVipItem5.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._03;
            this.ucVipItem5.Location = new System.Drawing.Point(295, 172);
            this.ucVipItem5.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem5.Name = "ucVipItem5";
            this.ucVipItem5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem5.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem5.TabIndex = 16;
            this.ucVipItem5.Title = "答题解析";
            // 
            // ucVipItem4
            // 
            this.ucVipItem4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem4.AutoSize = true;
            this.ucVipItem4.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem4.Desc = "优质学习资源";
            this.ucVipItem4.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._02;
            this.ucVipItem4.Location = new System.Drawing.Point(18, 172);
            this.ucVipItem4.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem4.Name = "ucVipItem4";
            this.ucVipItem4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem4.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem4.TabIndex = 15;
            this.ucVipItem4.Title = "专属资源";
            // 
            // ucVipItem3
            // 
            this.ucVipItem3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem3.AutoSize = true;
            this.ucVipItem3.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem3.Desc = "由浅入深记忆";
            this.ucVipItem3.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._05;
            this.ucVipItem3.Location = new System.Drawing.Point(573, 39);
            this.ucVipItem3.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem3.Name = "ucVipItem3";
            this.ucVipItem3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem3.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem3.TabIndex = 16;
            this.ucVipItem3.Title = "科学记单词";
            // 
            // ucVipItem2
            // 
            this.ucVipItem2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem2.AutoSize = true;
            this.ucVipItem2.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem2.Desc = "紧扣中考题型";
            this.ucVipItem2.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._06;
            this.ucVipItem2.Location = new System.Drawing.Point(295, 39);
            this.ucVipItem2.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem2.Name = "ucVipItem2";
            this.ucVipItem2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem2.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem2.TabIndex = 15;
            this.ucVipItem2.Title = "定制化听说";
            // 
            // ucVipItem1
            // 
            this.ucVipItem1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ucVipItem1.AutoSize = true;
            this.ucVipItem1.BackColor = System.Drawing.Color.Transparent;
            this.ucVipItem1.Desc = "发音及时纠偏";
            this.ucVipItem1.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._01;
            this.ucVipItem1.Location = new System.Drawing.Point(18, 39);
            this.ucVipItem1.MinimumSize = new System.Drawing.Size(240, 106);
            this.ucVipItem1.Name = "ucVipItem1";
            this.ucVipItem1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.ucVipItem1.Size = new System.Drawing.Size(240, 106);
            this.ucVipItem1.TabIndex = 3;
            this.ucVipItem1.Title = "智能纠音";
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(239)))), ((int)(((byte)(254)))));
            this.dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Dotted;
            this.dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.dravofenPanel1.Controls.Add(this.label1);
            this.dravofenPanel1.Controls.Add(this.lbMore);
            this.dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dravofenPanel1.Location = new System.Drawing.Point(0, 0);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.dravofenPanel1.Radius = 0;
            this.dravofenPanel1.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel1.Size = new System.Drawing.Size(832, 53);
            this.dravofenPanel1.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 25);
            this.label1.TabIndex = 9;
            this.label1.Text = "会员特权介绍";
            // 
            // lbMore
            // 
            this.lbMore.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMore.AutoSize = true;
            this.lbMore.BackColor = System.Drawing.Color.Transparent;
            this.lbMore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbMore.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(162)))), ((int)(((byte)(248)))));
            this.lbMore.Location = new System.Drawing.Point(143, 24);
            this.lbMore.Name = "lbMore";
            this.lbMore.Size = new System.Drawing.Size(93, 20);
            this.lbMore.TabIndex = 8;
            this.lbMore.Text = "查看特权详情";
            this.lbMore.Click += new System.EventHandler(this.label2_Click);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BorderColor = System.Drawing.Color.Transparent;
            this.pnlStatus.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
            this.pnlStatus.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlStatus.BorderWidth = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.pnlStatus.Controls.Add(this.btnVip);
            this.pnlStatus.Controls.Add(this.lbVIPEndTime);
            this.pnlStatus.Controls.Add(this.lbVipStatus);
            this.pnlStatus.Controls.Add(this.label3);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStatus.Location = new System.Drawing.Point(0, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Radius = 0;
            this.pnlStatus.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlStatus.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlStatus.Size = new System.Drawing.Size(832, 145);
            this.pnlStatus.TabIndex = 1;
            // 
            // btnVip
            // 
            this.btnVip.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnVip.AutoSize = false;
            this.btnVip.BackColor = System.Drawing.Color.Transparent;
            this.btnVip.BorderColor = System.Drawing.Color.Transparent;
            this.btnVip.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnVip.CustomTheme = null;
            this.btnVip.ForeColor = System.Drawing.Color.White;
            this.btnVip.ForeImage = null;
            this.btnVip.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnVip.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnVip.ForePathGetter = null;
            this.btnVip.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnVip.Image = null;
            this.btnVip.Location = new System.Drawing.Point(366, 89);
            this.btnVip.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(180)))), ((int)(((byte)(239)))));
            this.btnVip.Name = "btnVip";
            this.btnVip.RoundedRadius = 10;
            this.btnVip.Size = new System.Drawing.Size(100, 34);
            this.btnVip.SpaceBetweenPathAndText = 0;
            this.btnVip.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Fill;
            this.btnVip.TabIndex = 14;
            this.btnVip.Text = "去开通";
            this.btnVip.TextColor = System.Drawing.Color.White;
            this.btnVip.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnVip.UseVisualStyleBackColor = false;
            this.btnVip.Click += new System.EventHandler(this.btnVip_Click);
            // 
            // lbVIPEndTime
            // 
            this.lbVIPEndTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbVIPEndTime.AutoSize = true;
            this.lbVIPEndTime.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVIPEndTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.lbVIPEndTime.Location = new System.Drawing.Point(340, 66);
            this.lbVIPEndTime.Name = "lbVIPEndTime";
            this.lbVIPEndTime.Size = new System.Drawing.Size(153, 17);
            this.lbVIPEndTime.TabIndex = 0;
            this.lbVIPEndTime.Text = "VIP有效期至：2030-10-10";
            // 
            // lbVipStatus
            // 
            this.lbVipStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbVipStatus.AutoSize = true;
            this.lbVipStatus.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbVipStatus.ForeColor = System.Drawing.Color.Gray;
            this.lbVipStatus.Location = new System.Drawing.Point(473, 43);
            this.lbVipStatus.Name = "lbVipStatus";
            this.lbVipStatus.Size = new System.Drawing.Size(51, 20);
            this.lbVipStatus.TabIndex = 0;
            this.lbVipStatus.Text = "已开通";
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(60)))), ((int)(((byte)(60)))));
            this.label3.Location = new System.Drawing.Point(350, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 38);
            this.label3.TabIndex = 0;
            this.label3.Text = "智能辅导";
            // 
            // FrmVIPCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmVIPCenter";
            this.Size = new System.Drawing.Size(832, 537);
            this.Load += new System.EventHandler(this.frmVIPCenter_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.pnlItems.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.pnlStatus.ResumeLayout(false);
            this.pnlStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns toolTip1, so disposing it in Dispose also releases the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbPayLog;
        private System.Windows.Forms.Label lbNavigation;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlTop;
        private System.Windows.Forms.Panel pnlContent;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlStatus;
        private DRAVOFEN.UI.Custom.DravofenButton btnVip;
        private System.Windows.Forms.Label lbVIPEndTime;
        private System.Windows.Forms.Label lbVipStatus;
        private System.Windows.Forms.Label label3;
        private DRAVOFEN.UI.Custom.DravofenPanel pnlItems;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ucVipItem ucVipItem1;
        private ucVipItem ucVipItem2;
        private ucVipItem ucVipItem3;
        private ucVipItem ucVipItem4;
        private ucVipItem ucVipItem5;
        private ucVipItem ucVipItem6;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbMore;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}

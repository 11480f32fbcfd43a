/*
 * Shows the page for opening a membership: on Load it fetches the member plan URL on a background
 * task, then returns to the UI thread through App.PostContext to store it in _url, update the hint
 * and enable the open button. The button opens the stored URL, and the back label replaces the
 * parent UserMain's content with FrmVIPCenter. The button starts disabled, so _url is set before
 * it can be clicked.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 开通会员：取服务端给出的会员购买（激活码）页面，在浏览器中打开
    /// </summary>
    public class FrmVipCode : UserControl
    {
        private readonly object _parent;
        private string _url;

        private System.ComponentModel.IContainer components = null;
        private DravofenPanel pnlTop;
        private Label lbNavigation;
        private Label lbBack;
        private Panel pnlContent;
        private Label lbHint;
        private DravofenButton btnOpen;

        public FrmVipCode(object parent)
        {
            InitializeComponent();
            _parent = parent;
        }

        private void FrmVipCode_Load(object sender, EventArgs e)
        {
            // The fetch runs off the UI thread, and all control updates happen inside the
            // PostContext callback.
            Task.Factory.StartNew(() =>
            {
                var url = SingletonClass<AccountManager>.Instance.GetMemberPlanUrl();
                App.PostContext(() =>
                {
                    _url = url;
                    // For a null or empty URL the hint shows the failure text and btnOpen stays
                    // disabled, so btnOpen_Click can only run once a URL has been stored.
                    if (string.IsNullOrEmpty(url))
                    {
                        lbHint.Text = "暂时无法获取会员开通页面，请稍后再试";
                        return;
                    }
                    lbHint.Text = "请在打开的页面中选择会员套餐或输入激活码";
                    btnOpen.Enabled = true;
                });
            });
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            App.OpenUrl(_url);
        }

        private void lbBack_Click(object sender, EventArgs e)
        {
            var userMain = _parent as UserMain;
            // If the parent is not a UserMain, clicking back does nothing.
            if (userMain == null) return;
            userMain.AddControl(new FrmVIPCenter(_parent), "");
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
            this.pnlTop = new DravofenPanel();
            this.lbNavigation = new Label();
            this.lbBack = new Label();
            this.pnlContent = new Panel();
            this.lbHint = new Label();
            this.btnOpen = new DravofenButton();
            this.pnlTop.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.BorderColor = Color.FromArgb(177, 239, 254);
            this.pnlTop.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlTop.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlTop.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlTop.Controls.Add(this.lbNavigation);
            this.pnlTop.Controls.Add(this.lbBack);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Radius = 0;
            this.pnlTop.RadiusBackColor = Color.Empty;
            this.pnlTop.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlTop.Size = new Size(849, 50);
            this.pnlTop.TabIndex = 0;
            // 
            // lbNavigation
            // 
            this.lbNavigation.AutoSize = true;
            this.lbNavigation.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbNavigation.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbNavigation.Location = new Point(20, 20);
            this.lbNavigation.Name = "lbNavigation";
            this.lbNavigation.TabIndex = 0;
            this.lbNavigation.Text = "开通会员";
            // 
            // lbBack
            // 
            this.lbBack.Anchor = AnchorStyles.Right;
            this.lbBack.AutoSize = true;
            this.lbBack.Cursor = Cursors.Hand;
            this.lbBack.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbBack.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbBack.Location = new Point(789, 24);
            this.lbBack.Name = "lbBack";
            this.lbBack.TabIndex = 1;
            this.lbBack.Text = "返回";
            this.lbBack.Click += new EventHandler(this.lbBack_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lbHint);
            this.pnlContent.Controls.Add(this.btnOpen);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(849, 394);
            this.pnlContent.TabIndex = 1;
            // 
            // lbHint
            // 
            this.lbHint.Anchor = AnchorStyles.Top;
            this.lbHint.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbHint.ForeColor = Color.FromArgb(102, 102, 102);
            this.lbHint.Location = new Point(125, 80);
            this.lbHint.Name = "lbHint";
            this.lbHint.Size = new Size(600, 30);
            this.lbHint.TabIndex = 0;
            this.lbHint.Text = "正在获取会员开通页面，请稍后......";
            this.lbHint.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = AnchorStyles.Top;
            this.btnOpen.Cursor = Cursors.Hand;
            this.btnOpen.Enabled = false;
            this.btnOpen.Location = new Point(355, 130);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.RoundedRadius = 10;
            this.btnOpen.Size = new Size(140, 34);
            this.btnOpen.Style = DravofenButtonStyle.Fill;
            this.btnOpen.TabIndex = 1;
            this.btnOpen.Text = "去开通";
            this.btnOpen.TextFont = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // FrmVipCode
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlTop);
            this.Name = "FrmVipCode";
            this.Size = new Size(849, 444);
            this.Load += new EventHandler(this.FrmVipCode_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.pnlContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

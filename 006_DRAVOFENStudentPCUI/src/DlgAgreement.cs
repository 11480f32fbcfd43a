/*
 * A fixed-size, always-on-top dialog that shows the server's agreement page in an embedded
 * browser, above a bottom bar with a single OK button. The page address is set when the form
 * loads. The button's DialogResult closes the dialog with OK when it is shown modally.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core;


namespace DRAVOFEN.Student.PC.UI
{
    public class DlgAgreement : DravofenBaseForm
    {
        private IContainer components;
        private Panel pnlContent;
        private FlowLayoutPanel pnlBottom;
        private DRAVOFEN.UI.Custom.DravofenButton btnOk;
        private WebBrowser webBrowser1;

        public DlgAgreement()
        {
            InitializeComponent();
        }

        private void frmAgreement_Load(object sender, EventArgs e)
        {
            // The relative name follows Uri resolution rules: a base ending in /app/ yields
            // /app/agreement.html, while a base ending in /app drops that last segment and yields
            // /agreement.html.
            webBrowser1.Url = new Uri(new Uri(Properties.PCSettings.Default.ServerUrl), "agreement.html");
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
            this.pnlContent = new Panel();
            this.webBrowser1 = new WebBrowser();
            this.pnlBottom = new FlowLayoutPanel();
            this.btnOk = new DRAVOFEN.UI.Custom.DravofenButton();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            this.pnlContent.Controls.Add(this.webBrowser1);
            this.pnlContent.Controls.Add(this.pnlBottom);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(6, 34);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(591, 563);
            this.pnlContent.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = DockStyle.Fill;
            this.webBrowser1.Location = new Point(0, 0);
            this.webBrowser1.Margin = new Padding(0);
            this.webBrowser1.MinimumSize = new Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new Size(591, 513);
            this.webBrowser1.TabIndex = 1;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = Color.WhiteSmoke;
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            this.pnlBottom.Location = new Point(0, 513);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new Padding(0, 5, 5, 0);
            this.pnlBottom.Size = new Size(591, 50);
            this.pnlBottom.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = false;
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.BorderColor = Color.Transparent;
            this.btnOk.Cursor = Cursors.Hand;
            this.btnOk.CustomTheme = null;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.ForeColor = Color.White;
            this.btnOk.ForeImage = null;
            this.btnOk.ForeImageSize = new Size(0, 0);
            this.btnOk.ForePathAlign = default(ButtonImageAlignment);
            this.btnOk.ForePathGetter = null;
            this.btnOk.ForePathSize = new Size(0, 0);
            this.btnOk.Image = null;
            this.btnOk.Location = new Point(508, 8);
            this.btnOk.MainColor = Color.FromArgb(84, 180, 239);
            this.btnOk.Name = "btnOk";
            this.btnOk.RoundedRadius = 10;
            this.btnOk.Size = new Size(75, 32);
            this.btnOk.SpaceBetweenPathAndText = 0;
            this.btnOk.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Primary;
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确 定";
            this.btnOk.TextColor = Color.White;
            this.btnOk.TextFont = new Font("微软雅黑", 9F);
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // DlgAgreement
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(603, 603);
            this.Controls.Add(this.pnlContent);
            this.Name = "DlgAgreement";
            this.Resizable = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "注册协议";
            this.Title = "注册协议";
            this.TopMost = true;
            this.Load += new EventHandler(this.frmAgreement_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * An About dialog that shows fixed contact details and the running app's version. On Load, the
 * version label takes its text from App.GetVersionStr(). The link opens UCCheckVersion modally,
 * and btnCancel closes the form.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter {
    public class dlgAbout : CCSkinMain {
        private IContainer components;
        private DravofenPanel skinPanel2;
        private DravofenPanel skinPanel1;
        private SkinButton btnCancel;
        private TextBox textBox3;
        private TextBox textBox2;
        private TextBox textBox1;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblVersion;
        private LinkLabel linkToUpdate;
        private Label label9;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private Label label6;
        private Label label3;

        public dlgAbout() {
            InitializeComponent();
        }

        void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// The label's designer text is replaced each time the dialog opens.
        /// </summary>
        private void dlgAbout_Load(object sender, EventArgs e) {
            var verStr = App.GetVersionStr();
            lblVersion.Text = verStr;
        }

        /// <summary>
        /// ShowDialog blocks here until the version-check dialog closes, and About stays open
        /// beneath it.
        /// </summary>
        private void linkToUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            var dlg = new UCCheckVersion();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Designer components are released only when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblVersion and linkToUpdate share an auto-sized flow panel, so the link shifts right as
        /// the version text grows.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.skinPanel2 = new DravofenPanel();
            this.textBox3 = new TextBox();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblVersion = new Label();
            this.linkToUpdate = new LinkLabel();
            this.label9 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.skinPanel1 = new DravofenPanel();
            this.btnCancel = new SkinButton();
            this.skinPanel2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinPanel2
            // 
            this.skinPanel2.BackColor = Color.White;
            this.skinPanel2.Controls.Add(this.textBox3);
            this.skinPanel2.Controls.Add(this.textBox2);
            this.skinPanel2.Controls.Add(this.textBox1);
            this.skinPanel2.Controls.Add(this.flowLayoutPanel2);
            this.skinPanel2.Controls.Add(this.label9);
            this.skinPanel2.Controls.Add(this.label6);
            this.skinPanel2.Controls.Add(this.label3);
            this.skinPanel2.Controls.Add(this.label5);
            this.skinPanel2.Controls.Add(this.label4);
            this.skinPanel2.Controls.Add(this.label2);
            this.skinPanel2.Controls.Add(this.label1);
            this.skinPanel2.Controls.Add(this.skinPanel1);
            this.skinPanel2.Dock = DockStyle.Fill;
            this.skinPanel2.Location = new Point(4, 54);
            this.skinPanel2.Name = "skinPanel2";
            this.skinPanel2.Size = new Size(427, 254);
            this.skinPanel2.TabIndex = 3;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = Color.White;
            this.textBox3.BorderStyle = BorderStyle.None;
            this.textBox3.Location = new Point(247, 62);
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.Size = new Size(100, 14);
            this.textBox3.TabIndex = 56;
            this.textBox3.Text = "100000001";
            // 
            // textBox2
            // 
            this.textBox2.BackColor = Color.White;
            this.textBox2.BorderStyle = BorderStyle.None;
            this.textBox2.Location = new Point(247, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(100, 14);
            this.textBox2.TabIndex = 55;
            this.textBox2.Text = "support01";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.None;
            this.textBox1.Location = new Point(247, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(100, 14);
            this.textBox1.TabIndex = 54;
            this.textBox1.Text = "400 000 0000";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.lblVersion);
            this.flowLayoutPanel2.Controls.Add(this.linkToUpdate);
            this.flowLayoutPanel2.Location = new Point(175, 90);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(200, 26);
            this.flowLayoutPanel2.TabIndex = 53;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblVersion.Location = new Point(6, 0);
            this.lblVersion.Margin = new Padding(6, 0, 6, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(35, 12);
            this.lblVersion.TabIndex = 36;
            this.lblVersion.Text = "1.0.0";
            // 
            // linkToUpdate
            // 
            this.linkToUpdate.ActiveLinkColor = Color.FromArgb(22, 155, 213);
            this.linkToUpdate.AutoSize = true;
            this.linkToUpdate.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.linkToUpdate.LinkBehavior = LinkBehavior.HoverUnderline;
            this.linkToUpdate.LinkColor = Color.FromArgb(22, 155, 213);
            this.linkToUpdate.Location = new Point(53, 0);
            this.linkToUpdate.Margin = new Padding(6, 0, 6, 0);
            this.linkToUpdate.Name = "linkToUpdate";
            this.linkToUpdate.Size = new Size(64, 17);
            this.linkToUpdate.TabIndex = 40;
            this.linkToUpdate.TabStop = true;
            this.linkToUpdate.Text = "(检查更新)";
            this.linkToUpdate.VisitedLinkColor = Color.FromArgb(22, 155, 213);
            this.linkToUpdate.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkToUpdate_LinkClicked);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.FromArgb(102, 102, 102);
            this.label9.Location = new Point(181, 151);
            this.label9.Margin = new Padding(6, 0, 6, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(179, 12);
            this.label9.TabIndex = 52;
            this.label9.Text = "© 2019 示例公司";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.FromArgb(102, 102, 102);
            this.label6.Location = new Point(181, 62);
            this.label6.Margin = new Padding(6, 0, 6, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(35, 12);
            this.label6.TabIndex = 51;
            this.label6.Text = "Q Q：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.FromArgb(102, 102, 102);
            this.label3.Location = new Point(181, 45);
            this.label3.Margin = new Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 51;
            this.label3.Text = "微信：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.FromArgb(102, 102, 102);
            this.label5.Location = new Point(181, 27);
            this.label5.Margin = new Padding(6, 0, 6, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "客服热线：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.FromArgb(51, 51, 51);
            this.label4.Location = new Point(109, 151);
            this.label4.Margin = new Padding(6, 0, 6, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "版权所有：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.FromArgb(51, 51, 51);
            this.label2.Location = new Point(110, 90);
            this.label2.Margin = new Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 49;
            this.label2.Text = "当前版本：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.FromArgb(51, 51, 51);
            this.label1.Location = new Point(86, 27);
            this.label1.Margin = new Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(89, 12);
            this.label1.TabIndex = 48;
            this.label1.Text = "客服联系方式：";
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = Color.FromArgb(246, 246, 246);
            this.skinPanel1.Controls.Add(this.btnCancel);
            this.skinPanel1.Dock = DockStyle.Bottom;
            this.skinPanel1.Location = new Point(0, 204);
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.Size = new Size(427, 50);
            this.skinPanel1.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BaseColor = Color.FromArgb(225, 225, 225);
            this.btnCancel.BorderColor = Color.Transparent;
            this.btnCancel.ControlState = ControlState.Normal;
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.DownBack = null;
            this.btnCancel.DownBaseColor = Color.FromArgb(69, 171, 233);
            this.btnCancel.FadeGlow = false;
            this.btnCancel.ForeColor = Color.FromArgb(51, 51, 51);
            this.btnCancel.InnerBorderColor = Color.Transparent;
            this.btnCancel.IsDrawGlass = false;
            this.btnCancel.Location = new Point(334, 9);
            this.btnCancel.MouseBack = null;
            this.btnCancel.MouseBaseColor = Color.FromArgb(99, 191, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.RoundStyle = RoundStyle.All;
            this.btnCancel.Size = new Size(75, 32);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // dlgAbout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Back = DRAVOFEN.Student.PC.UI.Properties.Resources.bgDeviceTestTitle;
            this.CaptionFont = new Font("Microsoft YaHei UI", 15.75F);
            this.CaptionHeight = 50;
            this.ClientSize = new Size(435, 312);
            this.Controls.Add(this.skinPanel2);
            this.EffectCaption = TitleType.EffectTitle;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ucAbout";
            this.ShowDrawIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "关于";
            this.TitleColor = Color.White;
            this.TitleOffset = new Point(18, 0);
            this.TopMost = true;
            this.Load += new EventHandler(this.dlgAbout_Load);
            this.skinPanel2.ResumeLayout(false);
            this.skinPanel2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.skinPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

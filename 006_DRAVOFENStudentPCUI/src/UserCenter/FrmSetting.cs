/*
 * A settings page whose top row of link labels drives a content area. Loading the page, or
 * clicking the first link, puts a password-change control into the content panel, centred
 * horizontally. Clearing the cache asks for confirmation first, then calls TaskManager.CleanAll,
 * and About opens a modal dialog that is disposed once closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    /// <summary>
    /// 设置：修改密码、清空缓存、关于（其中可检查更新）
    /// </summary>
    public class FrmSetting : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel pnlMenu;
        private Label lbUpdatePwd;
        private Label lbClean;
        private Label lbAbout;
        private Panel pnlContent;

        public FrmSetting()
        {
            InitializeComponent();
        }

        private void FrmSetting_Load(object sender, EventArgs e)
        {
            // Loading the page shows the password page first by calling its click handler
            // directly.
            lbUpdatePwd_Click(lbUpdatePwd, e);
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        private void lbUpdatePwd_Click(object sender, EventArgs e)
        {
            // Removing the previous child keeps repeated clicks from stacking copies.
            this.pnlContent.Controls.Clear();
            // The control is laid out for a width this panel lacks: it keeps its own size,
            // centred as the main window centres its pages, so its fields and messages show.
            var pwd = new ucUpdatePwd { Anchor = AnchorStyles.Top };
            this.pnlContent.Controls.Add(pwd);
            // Left is set after Add and uses integer division; a control wider than the panel gets
            // a negative Left and overhangs both sides equally, and the Top-only anchor keeps it
            // centred when the panel resizes.
            pwd.Left = (this.pnlContent.Width - pwd.Width) / 2;
        }

        /// <summary>
        /// 清除本地缓存数据
        /// </summary>
        private void lbClean_Click(object sender, EventArgs e)
        {
            if (ConfirmDialog.Show("提示", "是否确认清除本地缓存数据？", 425, 284) == DialogResult.OK)
            {
                SingletonClass<TaskManager>.Instance.CleanAll();
                TipDialog.Show("清除缓存成功!", 504, 406);
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        private void lbAbout_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog once ShowDialog returns.
            using (var dlg = new dlgAbout())
            {
                dlg.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlContent is added before pnlMenu, so the menu docks to the top first and the content
        /// panel fills what is left.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMenu = new FlowLayoutPanel();
            this.lbUpdatePwd = new Label();
            this.lbClean = new Label();
            this.lbAbout = new Label();
            this.pnlContent = new Panel();
            this.pnlMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMenu
            // 
            this.pnlMenu.Controls.Add(this.lbUpdatePwd);
            this.pnlMenu.Controls.Add(this.lbClean);
            this.pnlMenu.Controls.Add(this.lbAbout);
            this.pnlMenu.Dock = DockStyle.Top;
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new Size(624, 40);
            this.pnlMenu.TabIndex = 0;
            // 
            // lbUpdatePwd
            // 
            this.lbUpdatePwd.AutoSize = true;
            this.lbUpdatePwd.Cursor = Cursors.Hand;
            this.lbUpdatePwd.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbUpdatePwd.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbUpdatePwd.Margin = new Padding(0, 8, 30, 0);
            this.lbUpdatePwd.Name = "lbUpdatePwd";
            this.lbUpdatePwd.TabIndex = 0;
            this.lbUpdatePwd.Text = "修改密码";
            this.lbUpdatePwd.Click += new EventHandler(this.lbUpdatePwd_Click);
            // 
            // lbClean
            // 
            this.lbClean.AutoSize = true;
            this.lbClean.Cursor = Cursors.Hand;
            this.lbClean.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbClean.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbClean.Margin = new Padding(0, 8, 30, 0);
            this.lbClean.Name = "lbClean";
            this.lbClean.TabIndex = 1;
            this.lbClean.Text = "清空缓存";
            this.lbClean.Click += new EventHandler(this.lbClean_Click);
            // 
            // lbAbout
            // 
            this.lbAbout.AutoSize = true;
            this.lbAbout.Cursor = Cursors.Hand;
            this.lbAbout.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbAbout.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbAbout.Margin = new Padding(0, 8, 30, 0);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.TabIndex = 2;
            this.lbAbout.Text = "关于";
            this.lbAbout.Click += new EventHandler(this.lbAbout_Click);
            // 
            // pnlContent
            // 
            this.pnlContent.AutoScroll = true;
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.TabIndex = 1;
            // 
            // FrmSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlMenu);
            this.Name = "FrmSetting";
            this.Size = new Size(624, 420);
            this.Load += new EventHandler(this.FrmSetting_Load);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

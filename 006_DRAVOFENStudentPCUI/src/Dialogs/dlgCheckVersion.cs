/*
 * Dialog that checks for a newer client and offers to download it. Load starts a spinner and
 * queries the server on a background task, choosing the request by the VersionType passed in. The
 * result is handed back to the UI thread. It then reports failure, reports that the client is
 * current, or swaps in the version details with update and later buttons. When the server's
 * minimum supported version is above the local one, the later button is hidden and closing the
 * dialog ends the process.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    public class dlgCheckVersion : DravofenBaseForm
    {
        /// <summary>
        /// Written by the background task and read on the UI thread after Invoke; null until the
        /// fetch returns, or when it failed.
        /// </summary>
        private VersionResponse resp;
        private readonly VersionType type;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private DravofenPanel pnlContent;
        private GMRollingBar gmRollingBar1;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.FlowLayoutPanel pnlBottom;
        private DravofenButton sbClose;
        private DravofenButton btnOK;
        private DravofenButton btnClose;

        public dlgCheckVersion()
        {
            InitializeComponent();
        }

        public dlgCheckVersion(VersionType t)
        {
            InitializeComponent();
            this.type = t;
        }

        private void UCCheckVersion_Load(object sender, EventArgs e)
        {
            gmRollingBar1.StartRolling();
            // The request runs off the UI thread so the spinner keeps animating meanwhile.
            System.Threading.Tasks.Task.Factory.StartNew(FetchVersionInfo);
        }

        private void UCCheckVersion_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Hooked only on the forced-update path, so closing the dialog there exits the process
            // instead of continuing with an outdated client.
            Environment.Exit(0);
        }

        private void sbClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal dialog; both close buttons return Cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (resp == null)
            {
                return;
            }
            Download down = new Download();
            down.Type = DRAVOFEN.Student.PC.Model.FileType.Update;
            // The downloaded file is named from the release title plus ".exe".
            down.RemoteFileInfo = new DRAVOFEN.Student.PC.Model.RemoteFileInfo { Type = DRAVOFEN.Student.PC.Model.FileType.Update, Url = resp.DownloadUrl, Name = resp.LastClientTitle + ".exe" };
            down.StartPosition = FormStartPosition.CenterParent;
            var rs = down.ShowDialog();
            if (rs == System.Windows.Forms.DialogResult.OK && System.IO.File.Exists(down.FilePath))
            {
                // Starts the downloaded file and ends this process so it does not keep running
                // alongside the update.
                System.Diagnostics.Process.Start(down.FilePath);
                Environment.Exit(0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlContent = new DravofenPanel();
            this.gmRollingBar1 = new GMRollingBar();
            this.lblHint = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.FlowLayoutPanel();
            this.sbClose = new DravofenButton();
            this.btnOK = new DravofenButton();
            this.btnClose = new DravofenButton();
            this.panel1.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlContent);
            this.panel1.Controls.Add(this.pnlBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(6, 34);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 224);
            this.panel1.TabIndex = 0;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.White;
            this.pnlContent.BorderColor = System.Drawing.Color.Empty;
            this.pnlContent.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlContent.BorderType = ButtonBorderType.Rectangle;
            this.pnlContent.BorderWidth = new System.Windows.Forms.Padding(0);
            this.pnlContent.Controls.Add(this.gmRollingBar1);
            this.pnlContent.Controls.Add(this.lblHint);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Radius = 0;
            this.pnlContent.RadiusBackColor = System.Drawing.Color.Empty;
            this.pnlContent.RoundStyle = RoundStyle.None;
            this.pnlContent.Size = new System.Drawing.Size(393, 174);
            this.pnlContent.TabIndex = 52;
            // 
            // gmRollingBar1
            // 
            this.gmRollingBar1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gmRollingBar1.Location = new System.Drawing.Point(183, 48);
            this.gmRollingBar1.Name = "gmRollingBar1";
            this.gmRollingBar1.Size = new System.Drawing.Size(16, 16);
            this.gmRollingBar1.Style = RollingBarStyle.ChromeOneQuarter;
            this.gmRollingBar1.TabIndex = 48;
            this.gmRollingBar1.TabStop = false;
            this.gmRollingBar1.XTheme = null;
            // 
            // lblHint
            // 
            this.lblHint.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblHint.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHint.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lblHint.Location = new System.Drawing.Point(-12, 86);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(416, 30);
            this.lblHint.TabIndex = 47;
            this.lblHint.Text = "更新程序检测中，请稍后......";
            this.lblHint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlBottom.Controls.Add(this.sbClose);
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlBottom.Location = new System.Drawing.Point(0, 174);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Padding = new System.Windows.Forms.Padding(0, 5, 5, 0);
            this.pnlBottom.Size = new System.Drawing.Size(393, 50);
            this.pnlBottom.TabIndex = 53;
            // 
            // sbClose
            // 
            this.sbClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.sbClose.AutoSize = false;
            this.sbClose.BackColor = System.Drawing.Color.Transparent;
            this.sbClose.BorderColor = System.Drawing.Color.Transparent;
            this.sbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.sbClose.CustomTheme = null;
            this.sbClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbClose.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.sbClose.ForeImage = null;
            this.sbClose.ForeImageSize = new System.Drawing.Size(0, 0);
            this.sbClose.ForePathAlign = ButtonImageAlignment.Left;
            this.sbClose.ForePathGetter = null;
            this.sbClose.ForePathSize = new System.Drawing.Size(0, 0);
            this.sbClose.Image = null;
            this.sbClose.Location = new System.Drawing.Point(310, 8);
            this.sbClose.MainColor = System.Drawing.Color.Empty;
            this.sbClose.Name = "sbClose";
            this.sbClose.RoundedRadius = 10;
            this.sbClose.Size = new System.Drawing.Size(75, 32);
            this.sbClose.SpaceBetweenPathAndText = 0;
            this.sbClose.TabIndex = 0;
            this.sbClose.Text = "确 定";
            this.sbClose.TextColor = System.Drawing.Color.Empty;
            this.sbClose.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.sbClose.UseVisualStyleBackColor = false;
            this.sbClose.Click += new System.EventHandler(this.sbClose_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.AutoSize = false;
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BorderColor = System.Drawing.Color.Empty;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.CustomTheme = null;
            this.btnOK.ForeImage = null;
            this.btnOK.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnOK.ForePathAlign = ButtonImageAlignment.Left;
            this.btnOK.ForePathGetter = null;
            this.btnOK.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnOK.Image = null;
            this.btnOK.Location = new System.Drawing.Point(186, 8);
            this.btnOK.MainColor = System.Drawing.Color.Empty;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 10;
            this.btnOK.Size = new System.Drawing.Size(118, 33);
            this.btnOK.SpaceBetweenPathAndText = 0;
            this.btnOK.TabIndex = 81;
            this.btnOK.Text = "立即更新";
            this.btnOK.TextColor = System.Drawing.Color.Empty;
            this.btnOK.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.AutoSize = false;
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BorderColor = System.Drawing.Color.Empty;
            this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClose.CustomTheme = null;
            this.btnClose.ForeImage = null;
            this.btnClose.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnClose.ForePathAlign = ButtonImageAlignment.Left;
            this.btnClose.ForePathGetter = null;
            this.btnClose.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnClose.Image = null;
            this.btnClose.Location = new System.Drawing.Point(62, 8);
            this.btnClose.MainColor = System.Drawing.Color.Empty;
            this.btnClose.Name = "btnClose";
            this.btnClose.RoundedRadius = 10;
            this.btnClose.Size = new System.Drawing.Size(118, 33);
            this.btnClose.SpaceBetweenPathAndText = 0;
            this.btnClose.Style = DravofenButtonStyle.Gray;
            this.btnClose.TabIndex = 82;
            this.btnClose.Text = "暂不更新";
            this.btnClose.TextColor = System.Drawing.Color.Empty;
            this.btnClose.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dlgCheckVersion
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(64, 167, 254);
            this.BackgroundImage = Properties.Resources.bgDeviceTestTitle;
            this.ClientSize = new System.Drawing.Size(405, 264);
            this.Controls.Add(this.panel1);
            this.Name = "dlgCheckVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "检查";
            this.Title = "检查";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.UCCheckVersion_Load);
            this.panel1.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FetchVersionInfo()
        {
            if (type == VersionType.Check)
            {
                CheckVersionRequest req = new CheckVersionRequest();
                resp = req.Do();
            }
            else if (type == VersionType.Push)
            {
                PushVersionRequest req = new PushVersionRequest();
                resp = req.Do();
            }
            // Invoke blocks this task until ShowVersionResult has finished on the UI thread.
            Invoke(new Action(ShowVersionResult));
        }

        private void ShowVersionResult()
        {
            this.gmRollingBar1.StopRolling();
            this.gmRollingBar1.Visible = false;
            Version ver = null;
            // Only a missing response or an unparseable version shows the failure text. An empty
            // LastVersion is not treated as failure; ver then stays null for the comparison below.
            if (resp == null || (!string.IsNullOrEmpty(resp.LastVersion) && !Version.TryParse(resp.LastVersion, out ver)))
            {
                this.lblHint.Text = "检查更新失败。";
                return;
            }
            if (ver > App.GetVersion())
            {
                pnlContent.Controls.Clear();
                var uc = new UpdateDownload(resp);
                uc.Dock = DockStyle.Fill;
                pnlContent.Controls.Add(uc);
                this.btnClose.Visible = this.btnOK.Visible = true;
                this.sbClose.Visible = false;

                // A minimum of 0 skips the forced path; e.g. a minimum of 12 with a local index of
                // 10 forces the update.
                var minver = DRAVOFEN.Utils.MIVOTOUtils.TryParse(resp.AllowMinVersion, 0);
                if (minver > 0 && minver > DRAVOFEN.Student.PC.Core.Setting.AppVersionIndex)
                {//当前客户端版本比最小支持版本还旧，强制更新
                    this.btnClose.Visible = false;
                    this.FormClosed += UCCheckVersion_FormClosed;
                }
            }
            else
            {
                this.lblHint.Text = "当前已是最新版本！";
            }
        }
    }
}

/*
 * Builds a 180x200 card for one topic from a SubjectDisplayEntity: name, remark, an optional "new"
 * badge and a picture. The picture is loaded asynchronously from entity.Picture over a placeholder
 * image. The click handler passed to AppHelper.SetControlEvent shows frmPracticeMain and loads
 * this topic's papers into it.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserControls.UcSubject
{
    /// <summary>
    /// 自主学习首页的专题卡片，点击进入该专题的练习
    /// </summary>
    public class UcSubject : UserControl
    {
        private readonly SubjectDisplayEntity _entity;

        private System.ComponentModel.IContainer components = null;
        private DravofenPanel pnlRoot;
        private PictureBox picSubject;
        private PictureBox picNew;
        private Label lbName;
        private Label lbRemark;

        public UcSubject(SubjectDisplayEntity entity)
        {
            InitializeComponent();
            _entity = entity;
            lbName.Text = entity.Name;
            lbRemark.Text = entity.Remark;
            picNew.Visible = entity.NewFlag;
            // With no picture address the placeholder stays; LoadAsync replaces it only when
            // loading completes.
            if (!string.IsNullOrEmpty(entity.Picture))
            {
                picSubject.LoadAsync(entity.Picture);
            }
            AppHelper.SetControlEvent(this, (s, e) =>
            {
                App.ShowView<frmPracticeMain>(v => v.LoadSubjectPaper(_entity));
            });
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
            this.pnlRoot = new DravofenPanel();
            this.picSubject = new PictureBox();
            this.picNew = new PictureBox();
            this.lbName = new Label();
            this.lbRemark = new Label();
            this.pnlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSubject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BackColor = Color.Transparent;
            this.pnlRoot.BorderColor = Color.FromArgb(225, 220, 220);
            this.pnlRoot.BorderLineStyle = ButtonBorderStyle.Solid;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlRoot.BorderWidth = new Padding(1);
            this.pnlRoot.Controls.Add(this.picNew);
            this.pnlRoot.Controls.Add(this.picSubject);
            this.pnlRoot.Controls.Add(this.lbName);
            this.pnlRoot.Controls.Add(this.lbRemark);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 15;
            this.pnlRoot.RadiusBackColor = Color.White;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlRoot.Size = new Size(180, 200);
            this.pnlRoot.TabIndex = 0;
            // 
            // picSubject
            // 
            this.picSubject.BackColor = Color.Transparent;
            this.picSubject.Image = Properties.Resources.refresh;
            this.picSubject.Location = new Point(40, 15);
            this.picSubject.Name = "picSubject";
            this.picSubject.Size = new Size(100, 100);
            this.picSubject.SizeMode = PictureBoxSizeMode.Zoom;
            this.picSubject.TabIndex = 0;
            this.picSubject.TabStop = false;
            // 
            // picNew
            // 
            this.picNew.BackColor = Color.Transparent;
            this.picNew.Image = Properties.Resources._new;
            this.picNew.Location = new Point(140, 8);
            this.picNew.Name = "picNew";
            this.picNew.Size = new Size(32, 16);
            this.picNew.SizeMode = PictureBoxSizeMode.Zoom;
            this.picNew.TabIndex = 1;
            this.picNew.TabStop = false;
            this.picNew.Visible = false;
            // 
            // lbName
            // 
            this.lbName.BackColor = Color.Transparent;
            this.lbName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbName.Location = new Point(5, 122);
            this.lbName.Name = "lbName";
            this.lbName.Size = new Size(170, 26);
            this.lbName.TabIndex = 2;
            this.lbName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lbRemark
            // 
            this.lbRemark.AutoEllipsis = true;
            this.lbRemark.BackColor = Color.Transparent;
            this.lbRemark.ForeColor = Color.Gray;
            this.lbRemark.Location = new Point(10, 150);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(160, 40);
            this.lbRemark.TabIndex = 3;
            this.lbRemark.TextAlign = ContentAlignment.TopCenter;
            // 
            // UcSubject
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcSubject";
            this.Size = new Size(180, 200);
            this.pnlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picSubject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNew)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

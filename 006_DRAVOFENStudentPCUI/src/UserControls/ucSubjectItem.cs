/*
 * Renders one 40-pixel row under a topic, for either a paper or a catalog entry. Passing an open
 * action makes it a catalog row: it shows the catalog name and a ">" marker and runs that action
 * on click. Without one it shows the paper name and completion state, and a click sends the entity
 * to TaskController.SubjectPracticeDetails.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 专题下的一行：试卷名、完成情况；点击开始练习，目录行则打开该目录
    /// </summary>
    public class ucSubjectItem : UserControl
    {
        private readonly SubjectPaperEntity _entity;
        private readonly Action _open;

        private System.ComponentModel.IContainer components = null;
        private DravofenPanel pnlRoot;
        private PictureBox picCharge;
        private Label lbName;
        private Label lbStatus;

        public ucSubjectItem(SubjectPaperEntity entity) : this(entity, null)
        {
        }

        /// <param name="entity">试卷（或目录）</param>
        /// <param name="open">点击时执行；为 null 时开始该试卷的练习</param>
        public ucSubjectItem(SubjectPaperEntity entity, Action open)
        {
            InitializeComponent();
            _entity = entity;
            _open = open;
            lbName.Text = open == null ? entity.ShowPaperName : entity.CatalogName;
            // The lock icon docks left of the name whenever the entity is locked, in both modes.
            picCharge.Visible = entity.Locked;
            if (open != null)
            {
                lbStatus.Text = ">";
            }
            else if (entity.Completed)
            {
                // The 0.# format keeps at most one decimal: 85 shows as 85, 92.5 as 92.5 and 92.46
                // as 92.5. An uncompleted paper leaves the status blank.
                lbStatus.Text = entity.UserScore.HasValue ? string.Format("已完成  {0:0.#}分", entity.UserScore.Value) : "已完成";
            }
            AppHelper.SetControlEvent(this, (s, e) => Open());
        }

        private void Open()
        {
            // The action captured in the constructor takes priority; when it is set, the paper is
            // never opened here.
            if (_open != null)
            {
                _open();
                return;
            }
            SingletonClass<TaskController>.Instance.SubjectPracticeDetails(_entity);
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
            this.picCharge = new PictureBox();
            this.lbName = new Label();
            this.lbStatus = new Label();
            this.pnlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BorderColor = Color.FromArgb(225, 220, 220);
            this.pnlRoot.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlRoot.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlRoot.Controls.Add(this.lbName);
            this.pnlRoot.Controls.Add(this.picCharge);
            this.pnlRoot.Controls.Add(this.lbStatus);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 0;
            this.pnlRoot.RadiusBackColor = Color.Empty;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlRoot.Size = new Size(600, 40);
            this.pnlRoot.TabIndex = 0;
            // 
            // picCharge
            // 
            this.picCharge.Dock = DockStyle.Left;
            this.picCharge.Image = Properties.Resources.charge;
            this.picCharge.Name = "picCharge";
            this.picCharge.Size = new Size(20, 40);
            this.picCharge.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picCharge.TabIndex = 0;
            this.picCharge.TabStop = false;
            this.picCharge.Visible = false;
            // 
            // lbName
            // 
            this.lbName.AutoEllipsis = true;
            this.lbName.Dock = DockStyle.Fill;
            this.lbName.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbName.Name = "lbName";
            this.lbName.Padding = new Padding(10, 0, 0, 0);
            this.lbName.TabIndex = 1;
            this.lbName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbStatus
            // 
            this.lbStatus.Dock = DockStyle.Right;
            this.lbStatus.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new Size(120, 40);
            this.lbStatus.TabIndex = 2;
            this.lbStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ucSubjectItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlRoot);
            this.Name = "ucSubjectItem";
            this.Size = new Size(600, 40);
            this.pnlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Renders a rounded header strip with a topic's name, remark and paper count from a
 * SubjectDisplayEntity, all set once in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 专题练习页顶部的专题简介：名称、说明、试卷数
    /// </summary>
    public class ucSubjectSummary : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DravofenPanel pnlRoot;
        private Label lbName;
        private Label lbCount;
        private Label lbRemark;

        public ucSubjectSummary(SubjectDisplayEntity entity)
        {
            InitializeComponent();
            lbName.Text = entity.Name;
            lbRemark.Text = entity.Remark;
            // Only a positive count is shown, so 12 gives "共12套", and 0 or less leaves the label
            // empty.
            lbCount.Text = entity.PaperCount > 0 ? string.Format("共{0}套", entity.PaperCount) : string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The count is anchored top-right and the remark left and right. On resize the count stays
        /// at the right edge while the remark stretches and ends in an ellipsis when too long.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlRoot = new DravofenPanel();
            this.lbName = new Label();
            this.lbCount = new Label();
            this.lbRemark = new Label();
            this.pnlRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BorderColor = Color.Transparent;
            this.pnlRoot.BorderLineStyle = ButtonBorderStyle.None;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.pnlRoot.BorderWidth = new Padding(0);
            this.pnlRoot.Controls.Add(this.lbName);
            this.pnlRoot.Controls.Add(this.lbCount);
            this.pnlRoot.Controls.Add(this.lbRemark);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 15;
            this.pnlRoot.RadiusBackColor = Color.FromArgb(242, 249, 255);
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.pnlRoot.Size = new Size(640, 80);
            this.pnlRoot.TabIndex = 0;
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = Color.Transparent;
            this.lbName.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbName.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbName.Location = new Point(15, 10);
            this.lbName.Name = "lbName";
            this.lbName.TabIndex = 0;
            // 
            // lbCount
            // 
            this.lbCount.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbCount.BackColor = Color.Transparent;
            this.lbCount.ForeColor = Color.Gray;
            this.lbCount.Location = new Point(520, 16);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new Size(105, 20);
            this.lbCount.TabIndex = 1;
            this.lbCount.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbRemark
            // 
            this.lbRemark.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbRemark.AutoEllipsis = true;
            this.lbRemark.BackColor = Color.Transparent;
            this.lbRemark.ForeColor = Color.Gray;
            this.lbRemark.Location = new Point(17, 45);
            this.lbRemark.Name = "lbRemark";
            this.lbRemark.Size = new Size(608, 25);
            this.lbRemark.TabIndex = 2;
            // 
            // ucSubjectSummary
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlRoot);
            this.Name = "ucSubjectSummary";
            this.Padding = new Padding(5, 5, 5, 5);
            this.Size = new Size(650, 90);
            this.pnlRoot.ResumeLayout(false);
            this.pnlRoot.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

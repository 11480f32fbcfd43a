/*
 * Builds one row from a SubjectPaperEntity, using its MicrolectureItem for the title, brief and
 * cover. The entity's state picks the paper line text and whether the charge icon shows. A handler
 * is registered through AppHelper.SetControlEvent that passes the stored entity to
 * TaskController.SubjectPracticeDetails.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 带微课的试卷：微课封面、标题、简介；点击开始练习
    /// </summary>
    public class UcSubjectDetail : UserControl
    {
        private readonly SubjectPaperEntity _entity;

        private System.ComponentModel.IContainer components = null;
        private DravofenPanel pnlRoot;
        private PictureBox picCover;
        private PictureBox picCharge;
        private Label lbTitle;
        private Label lbBrief;
        private Label lbPaper;

        public UcSubjectDetail(SubjectPaperEntity entity)
        {
            InitializeComponent();
            _entity = entity;
            // MicrolectureItem is read without a null check, so the entity must carry one.
            var micro = entity.MicrolectureItem;
            lbTitle.Text = micro.Title;
            lbBrief.Text = micro.Brief;
            // A score is shown only when the entity is Completed and has a UserScore. With
            // {1:0.#}, a score of 85.5 prints "85.5分" and 90 prints "90分".
            lbPaper.Text = entity.Completed && entity.UserScore.HasValue
                ? string.Format("{0}    已完成  {1:0.#}分", entity.ShowPaperName, entity.UserScore.Value)
                : entity.ShowPaperName;
            picCharge.Visible = entity.Locked;
            // Without a picture the designer's default play icon stays as the cover.
            if (!string.IsNullOrEmpty(micro.Picture))
            {
                picCover.LoadAsync(micro.Picture);
            }
            AppHelper.SetControlEvent(this, (s, e) => SingletonClass<TaskController>.Instance.SubjectPracticeDetails(_entity));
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
            this.picCover = new PictureBox();
            this.picCharge = new PictureBox();
            this.lbTitle = new Label();
            this.lbBrief = new Label();
            this.lbPaper = new Label();
            this.pnlRoot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRoot
            // 
            this.pnlRoot.BorderColor = Color.FromArgb(225, 220, 220);
            this.pnlRoot.BorderLineStyle = ButtonBorderStyle.Dotted;
            this.pnlRoot.BorderType = Gdu.WinFormUI.ButtonBorderType.Bottom;
            this.pnlRoot.BorderWidth = new Padding(0, 0, 0, 1);
            this.pnlRoot.Controls.Add(this.picCover);
            this.pnlRoot.Controls.Add(this.picCharge);
            this.pnlRoot.Controls.Add(this.lbTitle);
            this.pnlRoot.Controls.Add(this.lbBrief);
            this.pnlRoot.Controls.Add(this.lbPaper);
            this.pnlRoot.Dock = DockStyle.Fill;
            this.pnlRoot.Name = "pnlRoot";
            this.pnlRoot.Radius = 0;
            this.pnlRoot.RadiusBackColor = Color.Empty;
            this.pnlRoot.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.pnlRoot.Size = new Size(600, 110);
            this.pnlRoot.TabIndex = 0;
            // 
            // picCover
            // 
            this.picCover.Image = Properties.Resources.play_circle_icon;
            this.picCover.Location = new Point(10, 10);
            this.picCover.Name = "picCover";
            this.picCover.Size = new Size(150, 90);
            this.picCover.SizeMode = PictureBoxSizeMode.Zoom;
            this.picCover.TabIndex = 0;
            this.picCover.TabStop = false;
            // 
            // picCharge
            // 
            this.picCharge.Image = Properties.Resources.charge;
            this.picCharge.Location = new Point(170, 14);
            this.picCharge.Name = "picCharge";
            this.picCharge.Size = new Size(10, 13);
            this.picCharge.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picCharge.TabIndex = 1;
            this.picCharge.TabStop = false;
            this.picCharge.Visible = false;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoEllipsis = true;
            this.lbTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbTitle.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbTitle.Location = new Point(185, 8);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new Size(405, 24);
            this.lbTitle.TabIndex = 2;
            // 
            // lbBrief
            // 
            this.lbBrief.AutoEllipsis = true;
            this.lbBrief.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbBrief.ForeColor = Color.Gray;
            this.lbBrief.Location = new Point(185, 36);
            this.lbBrief.Name = "lbBrief";
            this.lbBrief.Size = new Size(405, 36);
            this.lbBrief.TabIndex = 3;
            // 
            // lbPaper
            // 
            this.lbPaper.AutoEllipsis = true;
            this.lbPaper.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lbPaper.ForeColor = Color.FromArgb(1, 162, 248);
            this.lbPaper.Location = new Point(185, 78);
            this.lbPaper.Name = "lbPaper";
            this.lbPaper.Size = new Size(405, 22);
            this.lbPaper.TabIndex = 4;
            // 
            // UcSubjectDetail
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.pnlRoot);
            this.Name = "UcSubjectDetail";
            this.Size = new Size(600, 110);
            this.pnlRoot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCharge)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

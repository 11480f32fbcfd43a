/*
 * Header bar for a subject study page that shows the kind of study ("单词" for Speller papers,
 * otherwise "课文") and the current textbook and grade, with a link to change them. The constructor
 * resolves the textbook and grade from two saved configuration keys and falls back to the first
 * entries PracticeManager holds. InitData then writes the title and moves its label. Clicking
 * either right-hand label opens a selection dialog. On OK, the new choice is stored in the public
 * fields, raised through OnMaterialChanged, and redrawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gdu.WinFormUI;
using Gdu.WinFormUI.MyGraphics;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls.ucSubject
{
    public class UcSubjectStudyHeader : UserControl
    {
        #region MyRegion
        private readonly SubjectDisplayEntity _subjectDisplayEntity;
        /// <summary>
        /// Both fields stay null when PracticeManager has no materials; InitData and the change
        /// dialog read them with null-conditional access.
        /// </summary>
        public Material Material;
        public MaterialItem MaterialItem;
        #endregion

        private IContainer components;
        private DravofenPanel dravofenPanel1;
        private Label lbSubjectName;
        private Label lbUnit;
        private Label label1;

        #region 组件
        public UcSubjectStudyHeader()
        {
            InitializeComponent();
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 加载专题学习标题栏
        /// </summary>
        /// <param name="entity">专题学习历史实体</param>
        public UcSubjectStudyHeader(SubjectDisplayEntity entity) : this()
        {
            {
                _subjectDisplayEntity = entity;
                var materialPo = GeneralDaoBase<Model.Po.BaseConfigPo, BaseConfigDao>.Instance.GetItemByKey(BaseConfigKeys.Material);
                var gradePo = GeneralDaoBase<Model.Po.BaseConfigPo, BaseConfigDao>.Instance.GetItemByKey(BaseConfigKeys.MaterialGrade);
                if (materialPo != null)
                {
                    // A saved textbook ID that matches no loaded material falls back to the first
                    // material, so an unknown ID gives Materials[0] and not null.
                    if (SingletonClass<PracticeManager>.Instance.Materials.Any(
                        f => f.ID == Guid.Parse(materialPo.Value)))
                    {
                        Material = SingletonClass<PracticeManager>.Instance.Materials.First(
                            f => f.ID == Guid.Parse(materialPo.Value));
                    }
                    else
                    {
                        Material = SingletonClass<PracticeManager>.Instance.Materials.FirstOrDefault();
                    }
                    // The saved grade is looked up only inside the chosen Material; if it belongs
                    // to another textbook, the first grade of this one is used, and "== true"
                    // turns a null Material into the fallback branch.
                    if (gradePo != null && Material?.Materials.Any(w => w.ID == Guid.Parse(gradePo.Value)) == true)
                    {
                        MaterialItem = Material.Materials.First(f => f.ID == Guid.Parse(gradePo.Value));
                    }
                    else
                    {
                        MaterialItem = Material?.Materials.FirstOrDefault();
                    }
                }
                else
                {
                    Material = SingletonClass<PracticeManager>.Instance.Materials.FirstOrDefault();
                    MaterialItem = Material?.Materials.FirstOrDefault();
                }
            }
            lbSubjectName.Text = _subjectDisplayEntity.PaperType == PaperType.Speller ? "单词" : "课文";
            InitData();
        }
        #endregion

        #region 事件
        /// <summary>
        /// 教材改变事件
        /// </summary>
        public event EventHandler<SubjectStudyHeaderEventArgs> OnMaterialChanged = null;
        #endregion

        /// <summary>
        /// 通过设置填充教材信息
        /// </summary>
        private void InitData()
        {
            var materialTitle = "教材：" + Material?.Title + MaterialItem?.Title;
            lbUnit.Text = materialTitle;
            var materialTitleLBPoint = this.lbUnit.Location;
            // lbUnit is AutoSize, so its width follows the new text; anchoring its right edge 70
            // px from the control's right keeps it left of the "更换 >" link, e.g. Width 640 and
            // label width 143 give X = 427.
            materialTitleLBPoint.X = this.Width - lbUnit.Width - 70;
            lbUnit.Location = materialTitleLBPoint;
        }

        private void label1_Click(object sender, EventArgs e)
        {
            var materialPo = GeneralDaoBase<Model.Po.BaseConfigPo, BaseConfigDao>.Instance.GetItemByKey(BaseConfigKeys.Material);
            var gradePo = GeneralDaoBase<Model.Po.BaseConfigPo, BaseConfigDao>.Instance.GetItemByKey(BaseConfigKeys.MaterialGrade);
            //更换教材
            var uc = new UcSubjectDialogMaterialUnit(materialPo == null ? Material?.ID ?? Guid.Empty : Guid.Parse(materialPo.Value), gradePo == null ? MaterialItem?.ID ?? Guid.Empty : Guid.Parse(gradePo.Value));
            ConfirmDialog dialog = new ConfirmDialog("更换教材", uc, 425, 250);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Nothing changes unless the dialog returns OK; the event is raised before
                // InitData, so handlers get the new choice while the label still shows the old
                // title.
                Material = uc.GetMaterialSelected();
                MaterialItem = uc.GetGradeSelected();

                OnMaterialChanged?.Invoke(this, new SubjectStudyHeaderEventArgs(Material, MaterialItem));
                InitData();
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

        private void InitializeComponent()
        {
            this.dravofenPanel1 = new DravofenPanel();
            this.lbSubjectName = new Label();
            this.label1 = new Label();
            this.lbUnit = new Label();
            this.dravofenPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.BorderColor = Color.Transparent;
            this.dravofenPanel1.BorderLineStyle = ButtonBorderStyle.None;
            this.dravofenPanel1.BorderType = ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new Padding(0);
            this.dravofenPanel1.Controls.Add(this.lbSubjectName);
            this.dravofenPanel1.Controls.Add(this.label1);
            this.dravofenPanel1.Controls.Add(this.lbUnit);
            this.dravofenPanel1.Dock = DockStyle.Top;
            this.dravofenPanel1.Location = new Point(10, 10);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Radius = 15;
            this.dravofenPanel1.RadiusBackColor = Color.FromArgb(242, 249, 255);
            this.dravofenPanel1.RoundStyle = RoundStyle.All;
            this.dravofenPanel1.Size = new Size(620, 50);
            this.dravofenPanel1.TabIndex = 2;
            // 
            // lbSubjectName
            // 
            this.lbSubjectName.AutoSize = true;
            this.lbSubjectName.BackColor = Color.Transparent;
            this.lbSubjectName.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbSubjectName.Location = new Point(10, 15);
            this.lbSubjectName.Name = "lbSubjectName";
            this.lbSubjectName.Size = new Size(42, 21);
            this.lbSubjectName.TabIndex = 10;
            this.lbSubjectName.Text = "专题";
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.BackColor = Color.Transparent;
            this.label1.Cursor = Cursors.Hand;
            this.label1.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = SystemColors.Highlight;
            this.label1.Location = new Point(565, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "更换 >";
            this.label1.Click += new EventHandler(this.label1_Click);
            // 
            // lbUnit
            // 
            this.lbUnit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lbUnit.AutoSize = true;
            this.lbUnit.BackColor = Color.Transparent;
            this.lbUnit.Cursor = Cursors.Hand;
            this.lbUnit.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbUnit.Location = new Point(416, 15);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new Size(143, 20);
            this.lbUnit.TabIndex = 9;
            this.lbUnit.Text = "人教新目标7年级上 >";
            this.lbUnit.Click += new EventHandler(this.label1_Click);
            // 
            // UcSubjectStudyHeader
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dravofenPanel1);
            this.Name = "UcSubjectStudyHeader";
            this.Padding = new Padding(10);
            this.Size = new Size(640, 70);
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Provides two linked drop-downs for choosing a textbook and one of its grade items, seeded from
 * PracticeManager's material list and the ids passed in. Picking a textbook refills the grade
 * list. Each getter reads the current choice and writes its id to BaseConfigDao under a fixed key.
 * Because of that, every call also saves.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls.ucSubject
{
    /// <summary>
    /// 更换教材对话框的内容：选教材与年级；取选中项时记下选择，下次进入时沿用
    /// </summary>
    public class UcSubjectDialogMaterialUnit : UserControl
    {
        /// <summary>
        /// Kept so the same grade is preselected again whenever the textbook changes, if the new
        /// textbook has it.
        /// </summary>
        private readonly Guid _gradeId;

        private System.ComponentModel.IContainer components = null;
        private Label lbMaterial;
        private ComboBox cbMaterial;
        private Label lbGrade;
        private ComboBox cbGrade;

        /// <param name="materialId">当前教材</param>
        /// <param name="gradeId">当前年级</param>
        public UcSubjectDialogMaterialUnit(Guid materialId, Guid gradeId)
        {
            InitializeComponent();
            _gradeId = gradeId;
            var materials = SingletonClass<PracticeManager>.Instance.Materials;
            if (materials != null && materials.Count > 0)
            {
                cbMaterial.Items.AddRange(materials.ToArray());
                // An unknown materialId falls back to the first textbook; a null or empty list
                // leaves both boxes empty.
                cbMaterial.SelectedItem = materials.FirstOrDefault(m => m.ID == materialId) ?? materials[0];
            }
            // Called directly because the change handler is attached only afterwards. Setting
            // SelectedItem above therefore does not trigger ShowGrades a second time.
            ShowGrades();
            cbMaterial.SelectedIndexChanged += (s, e) => ShowGrades();
        }

        /// <summary>
        /// 列出所选教材的年级，当前年级在其中时选中它
        /// </summary>
        private void ShowGrades()
        {
            var grades = (cbMaterial.SelectedItem as Material)?.Materials;
            cbGrade.Items.Clear();
            // The grade box is cleared before the check, so a textbook with no grades, or no
            // textbook, shows an empty grade box.
            if (grades == null || grades.Length < 1) return;
            cbGrade.Items.AddRange(grades);
            // An example: if _gradeId is not among this textbook's grades, the first grade is
            // selected instead.
            cbGrade.SelectedItem = grades.FirstOrDefault(g => g.ID == _gradeId) ?? grades[0];
        }

        public Material GetMaterialSelected()
        {
            var material = cbMaterial.SelectedItem as Material;
            Save(BaseConfigKeys.Material, material?.ID);
            return material;
        }

        public MaterialItem GetGradeSelected()
        {
            var grade = cbGrade.SelectedItem as MaterialItem;
            Save(BaseConfigKeys.MaterialGrade, grade?.ID);
            return grade;
        }

        private static void Save(string key, Guid? id)
        {
            // With nothing selected nothing is written, so any value stored earlier under that key
            // is kept. Otherwise Id and Key both get the key, and Value gets the Guid text.
            if (id == null) return;
            BaseConfigDao.Instance.InsertOrUpdate(new BaseConfigPo { Id = key, Key = key, Value = id.ToString() });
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
            this.lbMaterial = new Label();
            this.cbMaterial = new ComboBox();
            this.lbGrade = new Label();
            this.cbGrade = new ComboBox();
            this.SuspendLayout();
            // 
            // lbMaterial
            // 
            this.lbMaterial.Location = new Point(20, 30);
            this.lbMaterial.Name = "lbMaterial";
            this.lbMaterial.Size = new Size(70, 28);
            this.lbMaterial.Text = "教材：";
            this.lbMaterial.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbMaterial
            // 
            this.cbMaterial.DisplayMember = "Title";
            this.cbMaterial.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMaterial.Location = new Point(95, 30);
            this.cbMaterial.Name = "cbMaterial";
            this.cbMaterial.Size = new Size(260, 28);
            this.cbMaterial.TabIndex = 0;
            // 
            // lbGrade
            // 
            this.lbGrade.Location = new Point(20, 80);
            this.lbGrade.Name = "lbGrade";
            this.lbGrade.Size = new Size(70, 28);
            this.lbGrade.Text = "年级：";
            this.lbGrade.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cbGrade
            // 
            this.cbGrade.DisplayMember = "Title";
            this.cbGrade.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGrade.Location = new Point(95, 80);
            this.cbGrade.Name = "cbGrade";
            this.cbGrade.Size = new Size(260, 28);
            this.cbGrade.TabIndex = 1;
            // 
            // UcSubjectDialogMaterialUnit
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lbMaterial);
            this.Controls.Add(this.cbMaterial);
            this.Controls.Add(this.lbGrade);
            this.Controls.Add(this.cbGrade);
            this.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Name = "UcSubjectDialogMaterialUnit";
            this.Size = new Size(400, 140);
            this.ResumeLayout(false);
        }
    }
}

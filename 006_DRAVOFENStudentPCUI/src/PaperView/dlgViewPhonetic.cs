/*
 * Shows one phonetic symbol's title, introduction, skill text, audio and review files in a
 * fixed-size dialog. Its button closes the dialog with DialogResult.OK.
 */
using Gdu.WinFormUI;
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Model;
using static DRAVOFEN.Student.PC.Model.HWItem;

namespace DRAVOFEN.Student.PC.UI.PaperView {
    public partial class dlgViewPhonetic : GMForm {
        public dlgViewPhonetic() {
            this.InitializeComponent();
        }

        /// <summary>
        /// A null item keeps the designer's placeholder texts; otherwise the fields are filled
        /// first and the two text boxes are disabled afterwards through App.SetControlEnabled.
        /// </summary>
        public dlgViewPhonetic(ReadSymbol item) : this() {
            if (item == null) { return; }
            this.lbTitle.Text = item.Title; 
            this.trtRemark.Text = item.Intro;
            this.trtSkill.Text = item.Skill;
            this.audioHandler1.Init(item.Id, item.Audio);
            this.ucReviewSymbolFile1.ShowContents(item.Files);
            App.SetControlEnabled(this.trtRemark, false);
            App.SetControlEnabled(this.trtSkill, false);
        }

        private void btnOper_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }
    }
}

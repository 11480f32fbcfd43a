/*
 * Spelling stage. The meaning replaces the word, and the demo audio plays. Enter or OK compares
 * the trimmed input with the trimmed Title, ignoring case, then shows the correct spelling and
 * locks the input.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 听音拼写：按释义、音标与示范音写出单词，确定后显示对错与正确拼写
    /// </summary>
    public class WordWriteView : WordAnswerViewBase
    {
        private TextBox txtWord;
        private DravofenButton btnOK;
        private Label lbAnswer;

        public WordWriteView()
        {
            InitializeComponent();
        }

        protected override void Render()
        {
            base.Render();
            // The word itself is what is asked for, so its meaning stands in its place.
            this.lbWord.Text = this._WordVO.Explain;
            PlayAudio(this._WordVO.Audio);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string word = this.txtWord.Text.Trim();
            // Blank or all-space input is ignored and the user can still type.
            if (string.IsNullOrEmpty(word))
            {
                return;
            }
            // For example, " Apple " against "apple" counts as correct.
            SetAnswer(word, string.Equals(word, this._WordVO.Title?.Trim(), StringComparison.OrdinalIgnoreCase));
            this.lbAnswer.Text = "正确拼写：" + this._WordVO.Title;
            this.txtWord.ReadOnly = true;
            // Read-only text and a disabled button allow one answer per word.
            this.btnOK.Enabled = false;
        }

        private void txtWord_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter only counts while OK is enabled, so it cannot re-answer.
            if (e.KeyCode == Keys.Enter && this.btnOK.Enabled)
            {
                btnOK_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.txtWord = new System.Windows.Forms.TextBox();
            this.btnOK = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lbAnswer = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtWord
            // 
            this.txtWord.Font = new System.Drawing.Font("微软雅黑", 18F);
            this.txtWord.Location = new System.Drawing.Point(207, 130);
            this.txtWord.Name = "txtWord";
            this.txtWord.Size = new System.Drawing.Size(300, 39);
            this.txtWord.TabIndex = 0;
            this.txtWord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWord_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(302, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 8;
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Primary;
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确 定";
            this.btnOK.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lbAnswer
            // 
            this.lbAnswer.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbAnswer.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbAnswer.Location = new System.Drawing.Point(0, 240);
            this.lbAnswer.Name = "lbAnswer";
            this.lbAnswer.Size = new System.Drawing.Size(714, 30);
            this.lbAnswer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // WordWriteView
            // 
            this.Controls.Add(this.txtWord);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbAnswer);
            this.Name = "WordWriteView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

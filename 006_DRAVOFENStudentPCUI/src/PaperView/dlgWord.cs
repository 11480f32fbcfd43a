/*
 * Word detail dialog. The word is looked up by id in the current word info, and its title,
 * phonetic with syllables, meaning and example are shown. The example image and the audio come
 * from the current task's files. If the word is not found, the labels stay empty and play does
 * nothing.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.UserControls.Word;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 单词详情：单词、音标、音节、释义与例句（取自当前单词试卷包），可播放读音
    /// </summary>
    public class dlgWord : DravofenBaseForm
    {
        /// <summary>
        /// Null when the id is not found; btnPlay_Click checks for that.
        /// </summary>
        private WordQuestionVo word;
        private Label lbWord;
        private Label lbPhonetic;
        private Label lbExplain;
        private PictureBox btnPlay;
        private UcWordExample ucWordExample;
        private DRAVOFEN.UI.Custom.DravofenButton btnOK;

        public dlgWord(Guid id)
        {
            InitializeComponent();
            this.word = ExamWordManager.Instance.CurWordInfo?.FindWord(id);
            if (this.word == null)
            {
                return;
            }
            this.lbWord.Text = this.word.Title;
            this.lbPhonetic.Text = this.word.Phonetic;
            if (this.word.Syllable != null && this.word.Syllable.Count > 0)
            {
                // For phonetic "/p/" and syllables ["ap","ple"], the label reads "/p/    ap ·
                // ple".
                this.lbPhonetic.Text += "    " + string.Join(" · ", this.word.Syllable);
            }
            this.lbExplain.Text = this.word.Explain;
            System.IO.Stream stream;
            System.Drawing.Image image = null;
            // The image is loaded only when a name is given and the task has that file; otherwise
            // the example shows without a picture.
            if (!string.IsNullOrEmpty(this.word.ExampleImage) && ExamManager.Instance.TryGetCurrentTaskFileStream(this.word.ExampleImage, out stream))
            {
                image = System.Drawing.Image.FromStream(stream);
            }
            this.ucWordExample.ShowExample(this.word.ExampleCH, this.word.ExampleEn, image);
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            FileCache file;
            if (!string.IsNullOrEmpty(this.word?.Audio) && ExamManager.Instance.TryGetCurrentTaskFile(this.word.Audio, out file))
            {
                // The audio plays only when the word has an audio name and that file exists in the
                // current task.
                SingletonPlayer.Instance.Play(file, null);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog. The same button is also the
            // CancelButton, so Esc closes it too.
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbWord = new System.Windows.Forms.Label();
            this.lbPhonetic = new System.Windows.Forms.Label();
            this.lbExplain = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.PictureBox();
            this.ucWordExample = new DRAVOFEN.Student.PC.UI.UserControls.Word.UcWordExample();
            this.btnOK = new DRAVOFEN.UI.Custom.DravofenButton();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // lbWord
            // 
            this.lbWord.AutoSize = true;
            this.lbWord.Font = new System.Drawing.Font("微软雅黑", 21.75F, System.Drawing.FontStyle.Bold);
            this.lbWord.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbWord.Location = new System.Drawing.Point(20, 50);
            this.lbWord.Name = "lbWord";
            // 
            // btnPlay
            // 
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play_circle_icon;
            this.btnPlay.Location = new System.Drawing.Point(500, 55);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPlay.TabStop = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lbPhonetic
            // 
            this.lbPhonetic.AutoSize = true;
            this.lbPhonetic.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbPhonetic.Location = new System.Drawing.Point(22, 100);
            this.lbPhonetic.Name = "lbPhonetic";
            // 
            // lbExplain
            // 
            this.lbExplain.AutoSize = true;
            this.lbExplain.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbExplain.Location = new System.Drawing.Point(22, 135);
            this.lbExplain.MaximumSize = new System.Drawing.Size(520, 0);
            this.lbExplain.Name = "lbExplain";
            // 
            // ucWordExample
            // 
            this.ucWordExample.Location = new System.Drawing.Point(7, 220);
            this.ucWordExample.Name = "ucWordExample";
            this.ucWordExample.Size = new System.Drawing.Size(551, 196);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(228, 500);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 8;
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Primary;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "知道了";
            this.btnOK.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dlgWord
            // 
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(566, 550);
            this.Controls.Add(this.lbWord);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.lbPhonetic);
            this.Controls.Add(this.lbExplain);
            this.Controls.Add(this.ucWordExample);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "dlgWord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "单词详情";
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

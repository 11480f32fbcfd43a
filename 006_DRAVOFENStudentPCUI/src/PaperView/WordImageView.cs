/*
 * Listen-and-pick-a-picture stage. It takes up to three other group words that have an example
 * image, adds the current word, shuffles them, and shows each as a picture option numbered from 1.
 * A choice is correct when the chosen word's Id equals the current word's Id. After the first
 * choice every option is disabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.UI.UserControls;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 听音选图：本词的例句图与同组其他单词的例句图（最多四张）中选出本词的一张
    /// </summary>
    public class WordImageView : WordAnswerViewBase
    {
        private FlowLayoutPanel flpOptions;

        public WordImageView()
        {
            this.flpOptions = new FlowLayoutPanel()
            {
                Location = new System.Drawing.Point(80, 95),
                Name = "flpOptions",
                Size = new System.Drawing.Size(560, 305)
            };
            this.Controls.Add(this.flpOptions);
            this.Name = "WordImageView";
        }

        protected override void Render()
        {
            base.Render();
            var vo = this._WordVO;
            // Words without an image are skipped. The current word is added below whether or not
            // it has one.
            var others = (ExamWordManager.Instance.CurGroupWords ?? new List<WordQuestionVo>())
                .Where(p => p.Id != vo.Id && !string.IsNullOrEmpty(p.ExampleImage)).Take(3);
            var random = new Random();
            int index = 1;
            // Numbers are given in shuffled order, so the correct picture can be any of 1 to 4.
            foreach (var word in others.Concat(new[] { vo }).OrderBy(p => random.Next()))
            {
                var option = new UcChoiceWordPicture() { Image = GetTaskImage(word.ExampleImage), Index = index++ };
                // The tag holds the word object itself, so the handler can compare Ids and take
                // the Title.
                option.rdo.Tag = word;
                option.rdo.CheckedChanged += Option_CheckedChanged;
                this.flpOptions.Controls.Add(option);
            }
            PlayAudio(vo.Audio);
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = (RadioButton)sender;
            if (!rdo.Checked)
            {
                return;
            }
            var word = (WordQuestionVo)rdo.Tag;
            // The recorded answer is the chosen word's title.
            SetAnswer(word.Title, word.Id == this._WordVO.Id);
            // Each picture holds its own radio button, so the choice is closed here.
            foreach (Control option in this.flpOptions.Controls)
            {
                option.Enabled = false;
            }
        }
    }
}

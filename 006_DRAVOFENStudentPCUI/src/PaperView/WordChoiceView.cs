/*
 * Multiple-choice meaning stage. Render builds at most four radio options: up to three distinct,
 * non-empty distractors that differ from the word's Explain, plus the Explain itself, in random
 * order. The distractors come from Disturb, or from the group's other words when Disturb is empty.
 * The first checked option is scored through SetAnswer and coloured, and the whole panel is then
 * locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 选择词义：本词释义与干扰项（没有时取同组其他单词的释义，共四项）中选出本词的释义
    /// </summary>
    public class WordChoiceView : WordAnswerViewBase
    {
        private FlowLayoutPanel flpOptions;

        public WordChoiceView()
        {
            this.flpOptions = new FlowLayoutPanel()
            {
                FlowDirection = FlowDirection.TopDown,
                Font = new System.Drawing.Font("微软雅黑", 14.25F),
                Location = new System.Drawing.Point(180, 110),
                Name = "flpOptions",
                Size = new System.Drawing.Size(460, 260)
            };
            this.Controls.Add(this.flpOptions);
            this.Name = "WordChoiceView";
        }

        protected override void Render()
        {
            base.Render();
            var vo = this._WordVO;
            IEnumerable<string> disturb = vo.Disturb;
            // With no group words either, the list is empty and only the correct meaning is
            // offered.
            if (disturb == null || !disturb.Any())
            {
                disturb = (ExamWordManager.Instance.CurGroupWords ?? new List<WordQuestionVo>())
                    .Where(p => p.Id != vo.Id).Select(p => p.Explain);
            }
            var random = new Random();
            // For Disturb ["a","b","a","",Explain,"c","d"], the filters leave a,b,c,d and Take(3)
            // keeps a,b,c. Explain is then added and the four are shuffled.
            var options = disturb.Where(p => !string.IsNullOrEmpty(p) && p != vo.Explain).Distinct().Take(3)
                .Concat(new[] { vo.Explain }).OrderBy(p => random.Next()).ToList();
            for (int i = 0; i < options.Count; i++)
            {
                var rdo = new RadioButton()
                {
                    AutoSize = true,
                    Margin = new Padding(3, 8, 3, 8),
                    Tag = options[i],
                    Text = (char)('A' + i) + ". " + options[i]
                };
                rdo.CheckedChanged += Option_CheckedChanged;
                this.flpOptions.Controls.Add(rdo);
            }
            PlayAudio(vo.Audio);
        }

        private void Option_CheckedChanged(object sender, EventArgs e)
        {
            var rdo = (RadioButton)sender;
            // CheckedChanged also fires for the option being unchecked; only the newly checked one
            // goes on.
            if (!rdo.Checked)
            {
                return;
            }
            // Matching is by text. Distractors equal to Explain were filtered out above, so only
            // the true option scores.
            bool correct = (string)rdo.Tag == this._WordVO.Explain;
            SetAnswer((string)rdo.Tag, correct);
            rdo.ForeColor = correct ? DRAVOFENSkinConfig.CorrectForeColor : DRAVOFENSkinConfig.ErrorForeColor;
            // Disabling the panel locks every option after the first choice.
            this.flpOptions.Enabled = false;
        }
    }
}

/*
 * Paints a sequence of colored text runs word by word and wraps them to the control's width. Each
 * run carries an HTML color string and text that may contain line breaks. OnPaint lays the words
 * out left to right. It either wraps them (Multiline) or stops with an ellipsis. In Multiline mode
 * it then sets the control's height to fit what it drew.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    public class CustomLabel : Label
    {
        private System.ComponentModel.IContainer components = null;

        Font font = new Font("微软雅黑", 13);
        /// <summary>
        /// Gap between words, as a fraction of the measured width of "A".
        /// </summary>
        float wordSpacing = 0.1f;

        public CustomLabel()
        {
            InitializeComponent();
        }

        public CustomLabel(TopicChar[] param)
            : this()
        {
            this.Margin = new Padding(3, 3, 0, 0);
            this.Chars = param;
            // Turned off so the height set at the end of OnPaint is kept.
            this.AutoSize = false;
        }

        public bool Multiline { get; set; }

        TopicChar[] Chars { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Chars == null)
            {
                return;
            }
            float x = 0;
            float y = 0;
            SizeF sizeA = e.Graphics.MeasureString("A", font);
            // One brush per distinct color string; grouping first keeps ToDictionary from failing
            // on repeated colors.
            Dictionary<string, SolidBrush> brushByColor = Chars.GroupBy(p => p.Color).Select(p => p.First()).ToDictionary(p => p.Color, px => new SolidBrush(ColorTranslator.FromHtml(px.Color)));
            bool hasNewLine;

            foreach (var ch in Chars)
            {
                SolidBrush brush = brushByColor[ch.Color];
                hasNewLine = ch.Text.IndexOf(System.Environment.NewLine) >= 0;
                // A text made only of line breaks splits to nothing, so the whole text is then
                // drawn as one line instead.
                var lines = ch.Text.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length < 1)
                {
                    lines = new string[] { ch.Text };
                }
                for (int lineIndex = 0; lineIndex < lines.Length; lineIndex++)
                {
                    foreach (var word in lines[lineIndex].Split(' '))
                    {
                        var size = e.Graphics.MeasureString(word, font);
                        // Wraps before a word that would pass the right edge. For example, with
                        // "A" 10 wide, x at 80 and a 40-wide word on a 120-wide label, 80+40+1 is
                        // 121, so the word moves down a row. A word wider than the label is still
                        // drawn, alone on its row.
                        if (x + size.Width + sizeA.Width * wordSpacing > this.Width)
                        {
                            if (!Multiline)
                            {
                                e.Graphics.DrawString("...", font, brush, x, y);
                                return;
                            }
                            x = 0;
                            y = y + sizeA.Height;
                        }
                        e.Graphics.DrawString(word, font, brush, x, y);
                        x = x + size.Width + sizeA.Width * wordSpacing;
                    }
                    // Single-line mode draws only the first line of each run, then moves on to the
                    // next run.
                    if (!Multiline)
                    {
                        break;
                    }
                    // A run containing any line break ends each of its lines, the last one
                    // included, by starting a new row.
                    if (hasNewLine)
                    {
                        x = 0;
                        y = y + sizeA.Height;
                    }
                }
            }
            if (Multiline)
            {
                // Adds one row height when the last row holds text; e.g. two wraps with text after
                // them give three row heights.
                this.Size = new Size(this.Width, (int)(x > 0 ? y + sizeA.Height : y));
            }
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
            components = new System.ComponentModel.Container();
        }
    }
}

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
        float lineSpacing = 0.1f;

        public CustomLabel()
        {
            InitializeComponent();
        }

        public CustomLabel(TopicChar[] param)
            : this()
        {
            this.Margin = new Padding(3, 3, 0, 0);
            this.Chars = param;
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
            float dtx = 0;
            float dty = 0;
            SizeF sizeA = e.Graphics.MeasureString("A", font);
            Dictionary<string, SolidBrush> dic = Chars.GroupBy(p => p.Color).Select(p => p.First()).ToDictionary(p => p.Color, px => new SolidBrush(ColorTranslator.FromHtml(px.Color)));
            bool br1;

            foreach (var ch in Chars)
            {
                SolidBrush brush = dic[ch.Color];
                br1 = ch.Text.IndexOf(System.Environment.NewLine) >= 0;
                var rrr = ch.Text.Split(new string[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
                if (rrr.Length < 1)
                {
                    rrr = new string[] { ch.Text };
                }
                for (int rrc = 0; rrc < rrr.Length; rrc++)
                {
                    foreach (var par in rrr[rrc].Split(' '))
                    {
                        var size = e.Graphics.MeasureString(par, font);
                        if (dtx + size.Width + sizeA.Width * lineSpacing > this.Width)
                        {
                            if (!Multiline)
                            {
                                e.Graphics.DrawString("...", font, brush, dtx, dty);
                                return;
                            }
                            dtx = 0;
                            dty = dty + sizeA.Height;
                        }
                        e.Graphics.DrawString(par, font, brush, dtx, dty);
                        dtx = dtx + size.Width + sizeA.Width * lineSpacing;
                    }
                    if (!Multiline)
                    {
                        break;
                    }
                    if (br1)
                    {
                        dtx = 0;
                        dty = dty + sizeA.Height;
                    }
                }
            }
            if (Multiline)
            {
                this.Size = new Size(this.Width, (int)(dtx > 0 ? dty + sizeA.Height : dty));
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

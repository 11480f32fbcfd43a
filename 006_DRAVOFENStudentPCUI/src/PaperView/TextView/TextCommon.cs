/*
 * Builds and renders colored text runs. GetRow and AddRoleName assemble TextChar arrays, and
 * InitRichText and ChangeKeyColor color a RichTextBox by selecting each range once its text is
 * present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.UI.PaperView.TextView
{
    public class TextCommon
    {
        static string normalColor = "#333333";
        /// <summary>
        /// Returns a new array: an optional leading run of normal in the default color, then copies
        /// of chars that carry only Text and Color. For normal "Q" plus two chars the result has
        /// three items, and null or empty chars leaves just the leading run or nothing.
        /// </summary>
        public static TextChar[] GetRow(string normal, TextChar[] chars)
        {
            List<TextChar> list = new List<TextChar>();
            if (!string.IsNullOrEmpty(normal))
            {
                list.Add(new TextChar()
                {
                    Text = normal,
                    Color = normalColor
                });
            }
            if (chars == null || chars.Length < 1) { return list.ToArray(); }

            IEnumerable<TextChar> list2 = chars.Select(p => new TextChar()
            {
                Text = p.Text,
                Color = p.Color
            });
            list.AddRange(list2);
            return list.ToArray();
        }

        public TextQuestionVo AddRoleName(TextQuestionVo vo)
        {
            if (!vo.Chars.Any()) return vo;
            var char1 = vo.Chars[0];
            // If the first run already uses the role color or equals the role, the role counts as
            // present, so the name is never inserted twice.
            if (char1.Color.Equals("#666666") || char1.Text == vo.Role) { return vo; }

            var list = vo.Chars.ToList();
            list.Insert(0, new TextChar() { Color = "#666666", Text = vo.Role });
            vo.Chars = list.ToArray();
            return vo;
        }

        /// <summary>
        /// 改变关键字颜色
        /// </summary>
        /// <param name="key"></param>
        /// <param name="color"></param>
        public void ChangeKeyColor(string key, System.Drawing.Color color, RichTextBox richTextBox)
        {
            if (string.IsNullOrEmpty(key.Trim())) return;
            // Escaping makes the key match literally. Each non-overlapping match is recolored, and
            // the selection ends on the last one.
            Regex regex = new Regex(Regex.Escape(key));
            foreach (Match match in regex.Matches(richTextBox.Text))
            {
                richTextBox.SelectionStart = match.Index;
                richTextBox.SelectionLength = key.Length;
                richTextBox.SelectionColor = color;
            }
        }

        public static void InitRichText(string role, TextChar[] chars, RichTextBox richText)
        {
            // start tracks where the next appended run begins. With 10 existing characters and
            // role "Q:", the role is colored at 10-11 and the first item starts at 12.
            int start = richText.TextLength;

            if (!string.IsNullOrEmpty(role))
            {
                richText.AppendText(role);

                richText.SelectionStart = start;
                richText.SelectionLength = role.Length;
                richText.SelectionColor = System.Drawing.ColorTranslator.FromHtml(normalColor);

                start += role.Length;
            }

            foreach (TextChar item in chars)
            {
                int len = item.Text.Length;
                richText.AppendText(item.Text);

                if (!string.IsNullOrEmpty(item.Color))
                {
                    richText.SelectionStart = start;
                    richText.SelectionLength = len;
                    richText.SelectionColor = System.Drawing.ColorTranslator.FromHtml(item.Color);
                }


                // start advances even for uncolored runs, so later color ranges stay aligned with
                // the text.
                start += len;
            }
        }


    }
}

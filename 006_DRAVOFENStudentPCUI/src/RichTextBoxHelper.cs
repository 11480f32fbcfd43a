/*
 * Formats text in rich text boxes. Key points are underlined in the error color. Colored runs come
 * from TopicChar arrays, whose Text pieces are placed one after another. One SetColors overload
 * colors text that is already in the box. The other appends each piece and then colors it, which
 * AddColorText uses to rebuild the whole text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    public static class RichTextBoxHelper
    {
        /// <summary>
        /// Points are applied before colors, so where the ranges overlap the color from details
        /// replaces the error color.
        /// </summary>
        public static void SetRichBox(DravofenRichTextBox richText, KeyPoint[] keys, TopicChar[] details)
        {
            if (richText == null)
                return;

            if (keys !=  null && keys.Length > 0)
            {
                SetPoints(richText, keys);
            }

            if (details != null && details.Length > 0)
            {
                SetColors(richText, details);
            }
        }

        public static void SetPoints(RichTextBox richBox, KeyPoint[] points)
        {
            if (richBox == null || richBox.IsDisposed || points == null || points.Length == 0)
                return;

            Font pointFont = new Font(richBox.Font, richBox.Font.Style | FontStyle.Underline);
            foreach (var item in points)
            {
                // The length is EndIndex minus StartIndex, so StartIndex 3 and EndIndex 7 selects
                // the four characters at offsets 3 to 6.
                richBox.Select(item.StartIndex, item.EndIndex - item.StartIndex);
                richBox.SelectionFont = pointFont;
                richBox.SelectionColor = DRAVOFENSkinConfig.ErrorForeColor;
            }
            richBox.DeselectAll();
        }

        public static void SetColors(DravofenRichTextBox richText, TopicChar[] details)
        {
            if (richText == null || richText.IsDisposed || details == null || details.Length == 0)
            {
                return;
            }

            // The offset advances past every non-empty piece, colored or not, so the positions are
            // only right when the box text equals the pieces joined together. For example, "ab"
            // with no color followed by "cd" with "#FF0000" makes characters 2 and 3 red. Empty
            // pieces are skipped without moving the offset.
            int selectStart = 0;
            foreach (var item in details)
            {
                if (!String.IsNullOrEmpty(item.Text))
                {
                    int len = item.Text.Length;
                    if (String.IsNullOrEmpty(item.Color))
                    {
                        selectStart = selectStart + len;
                    }
                    else
                    {
                        richText.SelectionStart = selectStart;
                        richText.SelectionLength = len;
                        // The color string is parsed by ColorTranslator.FromHtml, which accepts
                        // hex forms such as "#FF0000" and named colors.
                        richText.SelectionColor = ColorTranslator.FromHtml(item.Color);
                        selectStart = selectStart + len;
                    }
                }
            }
        }

        public static void AddColorText(RichTextBox richText, TopicChar[] details)
        {
            if (richText == null || details == null)
            {
                return;
            }

            // The box is cleared first, so the appended pieces start at offset 0 and their color
            // positions match.
            richText.Text = string.Empty;
            SetColors(string.Empty, details, richText);
        }

        public static void SetColors(string ignoreText, TopicChar[] details, RichTextBox richText)
        {
            if (details == null)
                return;

            // Starting at the current TextLength keeps the earlier text untouched; the optional
            // ignoreText is appended first in the default foreground color, and the pieces follow
            // it.
            int selectStart = richText.TextLength;
            
            if (!string.IsNullOrEmpty(ignoreText))
            {
                richText.AppendText(ignoreText);
                richText.SelectionStart = selectStart;
                richText.SelectionLength = ignoreText.Length;
                richText.SelectionColor = DRAVOFENSkinConfig.DefaultForeColor;
                selectStart = selectStart + ignoreText.Length;
            }

            foreach (var item in details)
            {
                if (!String.IsNullOrEmpty(item.Text))
                {
                    int len = item.Text.Length;
                    richText.AppendText(item.Text);
                    if (!String.IsNullOrEmpty(item.Color))
                    {
                        richText.SelectionStart = selectStart;
                        richText.SelectionLength = len;
                        richText.SelectionColor = ColorTranslator.FromHtml(item.Color);
                    }
                    selectStart = selectStart + len;
                }
            }
        }
    }
}

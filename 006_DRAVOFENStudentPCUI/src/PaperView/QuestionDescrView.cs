/*
 * Shows a section heading and its description, splitting a multi-line title so that its first line
 * becomes the heading and the rest becomes the description.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    ///<summary>
    ///引题
    ///</summary>
    public partial class QuestionDescrView : UserControl
    {
        public QuestionDescrView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Title must not be null, since IndexOf is called on it; when it has no line break, Descr
        /// is shown unchanged.
        /// </summary>
        public void BindContent(SimpleMessageVo question)
        {
            string prefix = question.Title;
            string descr = question.Descr;
            if (string.IsNullOrEmpty(string.Empty))
            {
                int newLineIndex;
                // The break is searched for as the platform newline first, then as a lone carriage
                // return, then as a lone line feed.
                newLineIndex = prefix.IndexOf(Environment.NewLine);
                if (newLineIndex < 0)
                {
                    newLineIndex = prefix.IndexOf("\r");
                }
                if (newLineIndex < 0)
                {
                    newLineIndex = prefix.IndexOf("\n");
                }
                // A break at index 0 causes no split. For "一、听后选择\r\n听下面一段对话" the break is at 6,
                // the text from index 7 is "\n听下面一段对话", and Trim drops its leading line feed.
                if (newLineIndex > 0)
                {
                    descr = prefix.Substring(newLineIndex + 1).Trim();
                    prefix = prefix.Substring(0, newLineIndex).Trim();
                }
            }
            lblTitle.Text = prefix;
            lblDescr.Text = descr;
        }
    }
}

/*
 * Finished-exam notice page placed in TaskPageMessageBase's pnlMessageCon panel by the designer.
 */
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class PageEndExam : TaskPageMessageBase
    {
        public PageEndExam()
        {
            InitializeComponent();
        }
    }
}

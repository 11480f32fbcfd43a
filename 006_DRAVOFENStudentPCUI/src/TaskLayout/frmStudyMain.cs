/*
 * Loads the study subjects on a background task each time the view becomes active, then fills the
 * flow panel with one hand-cursor tile per subject. The waiting indicator is shown before the
 * fetch and hidden on both the empty and filled paths, inside the callback posted through
 * App.PostContext. An empty result swaps the panel for a no-data notice.
 */
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.UI.UserControls.UcSubject;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    public partial class frmStudyMain : View2
    {
        public frmStudyMain()
        {
            InitializeComponent();
        }

        protected override void OnActive()
        {
            base.OnActive();

            App.MainForm.ShowWaiting();
            // allMenu is captured by the posted callback, so the fetch result reaches the control
            // code only through it.
            Task.Factory.StartNew(() =>
            {
                SubjectDisplayEntity[] allMenu = SingletonClass<PracticeManager>.Instance.GetAllStudy();
                App.PostContext(() =>
                {
                    // Null and zero-length results both take the empty path.
                    if (allMenu == null || allMenu.Length < 1)
                    {
                        // Clearing also detaches flpContents from the view, which the containment
                        // check below relies on.
                        Controls.Clear();
                        Control c = AppHelper.GetNoData(flpContents.Width, 500, "当前没有练习");
                        c.Dock = DockStyle.Fill;
                        Controls.Add(c);
                        App.MainForm.HideWaiting();
                        return;
                    }

                    // Brings the panel back if an earlier empty load replaced it with the notice.
                    if (!Controls.Contains(flpContents))
                    {
                        Controls.Clear();
                        Controls.Add(flpContents);
                    }
                    flpContents.Controls.Clear();
                    // Suspending layout lets the panel arrange all tiles once at ResumeLayout
                    // instead of after each add.
                    flpContents.SuspendLayout();
                    foreach (SubjectDisplayEntity item in allMenu)
                    {
                        UcSubject subjectTile = new DRAVOFEN.Student.PC.UI.UserControls.UcSubject.UcSubject(item)
                        {
                            Margin = new Padding(30, 10, 30, 10),
                            Cursor = Cursors.Hand
                        };
                        flpContents.Controls.Add(subjectTile);
                    }
                    flpContents.ResumeLayout();
                    App.MainForm.HideWaiting();
                });
            });

        }
    }
}

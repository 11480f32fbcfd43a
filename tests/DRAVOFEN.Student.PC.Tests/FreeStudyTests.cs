/*
 * Drives free study through the managers and controls the free-study screens use, against
 * ApiServerFixture's server. Each test's constructor initialises the server client and logs in.
 * Volume picks a textbook by title from the material list. Tests then read subjects, units and
 * papers, and start practices. The PracticeManager, ExamManager and TaskManager singletons keep
 * their state across tests, such as the current task, the Materials list and the downloaded
 * packages.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserControls.ucSubject;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Free study against the API stand-in: the subjects, a textbook's units, the textbook choice
    /// and the start of a practice, through the classes the free-study screens use.
    /// </summary>
    public class FreeStudyTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// xUnit runs this constructor before every test, so each starts initialised and logged in.
        /// </summary>
        public FreeStudyTests()
        {
            // As the program's start does before any Dao is used.
            DRAVOFENServer.Instance.Init();
            string msg;
            // The login result is not checked here. A refused login shows up in the test that
            // needs it.
            SystemManager.Instance.Login("13800138000", "123456", out msg);
        }

        private static MaterialItem Volume(string title)
        {
            // Both Single calls throw unless the material list has exactly one entry and that
            // entry has exactly one volume with this title.
            return PracticeManager.Instance.GetMaterialList().Single().Materials.Single(m => m.Title == title);
        }

        /// <summary>
        /// A subject tile runs its action once for a click, also on a part of the tile that holds
        /// controls of its own (that part was handed the action both as a child and as a parent).
        /// </summary>
        [Fact]
        public void TileClick_OnAPartWithControlsOfItsOwn_RunsTheActionOnce()
        {
            int runs = 0;
            using (var tile = new UserControl())
            {
                // The part holds a control of its own, so SetControlEvent reaches it both as the
                // tile's child and as a parent.
                var part = new Panel();
                part.Controls.Add(new Label());
                tile.Controls.Add(part);
                UI.AppHelper.SetControlEvent(tile, (s, e) => runs++);
                // Click is raised on the part, not on the tile, the case that could run the action
                // twice.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(part, new object[] { EventArgs.Empty });
            }
            // runs is checked after the tile is disposed. It counts only the single raised click.
            Assert.Equal(1, runs);
        }

        [Fact]
        public void SubjectsAreListed_AChosenTextbookListsItsUnits_AndAWordPracticeStarts()
        {
            var subjects = PracticeManager.Instance.GetAllStudy();
            Assert.Contains(subjects, s => s.PaperType == PaperType.Word);
            Assert.Contains(subjects, s => s.PaperType == PaperType.Text);
            // Picks the first unit this account may open in the named volume.
            var unit = PracticeManager.Instance.GetWordUnitList(Volume("七年级上册").ID).First(u => u.Permission.AllowAccess);
            // As TaskController.SubjectPracticeDetails builds it from a unit's part button.
            var item = new UserTaskLogItem { PaperID = unit.ID, UnitId = unit.ID, PartId = unit.Parts[0].ID, Type = PaperType.Word, Title = unit.Title };

            // The cache is cleared first, so the package is downloaded again.
            TaskManager.Instance.CleanAll();
            // CheckResource must succeed after CleanAll, so the package really is fetched from the
            // server.
            Assert.True(TaskHelper.CheckResource(item));
            // A started practice returns a non-empty log id, and that id becomes the current
            // task's TaskLogID.
            var logId = ExamManager.Instance.StartPratice(item);

            Assert.NotEqual(Guid.Empty, logId);
            Assert.Equal(logId, ExamManager.Instance.CurrentTaskInfo.TaskLogID);
        }

        [Fact]
        public void BackFromAUnitPracticesResult_GoesToTheFreeStudyPage()
        {
            // The same start as the previous test, so a unit practice is current when the back
            // button is clicked.
            var unit = PracticeManager.Instance.GetWordUnitList(Volume("七年级上册").ID).First(u => u.Permission.AllowAccess);
            var item = new UserTaskLogItem { PaperID = unit.ID, UnitId = unit.ID, PartId = unit.Parts[0].ID, Type = PaperType.Word, Title = unit.Title };
            Assert.True(TaskHelper.CheckResource(item));
            Assert.NotEqual(Guid.Empty, ExamManager.Instance.StartPratice(item));

            using (var main = new MainWindowStandIn())
            {
                // The back button lives on the ViewTaskPageLayoutBack singleton, not on the
                // window.
                var back = ViewTaskPageLayoutBack.Instance.Controls.Find("skBtnBack", true).Single();
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(back, new object[] { EventArgs.Empty });

                // After back, the window must host exactly one page, and that page must be
                // frmPracticeMain.
                Assert.IsType<frmPracticeMain>(main.Pages.Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void TextbookChoice_IsTheHeadersTextbookAtTheNextStart()
        {
            var words = PracticeManager.Instance.GetAllStudy().First(s => s.PaperType == PaperType.Word);
            // choose stores a volume through the material dialog, then reads the title a fresh
            // header shows. GetMaterialSelected and GetGradeSelected are called as the dialog's
            // confirm does.
            Func<string, string> choose = title =>
            {
                PracticeManager.Instance.Materials = PracticeManager.Instance.GetMaterialList();
                using (var dialog = new UcSubjectDialogMaterialUnit(Guid.Empty, Guid.Empty))
                {
                    var grades = (ComboBox)dialog.Controls["cbGrade"];
                    // The grade combo box holds MaterialItem objects, so the item is selected by
                    // its Title.
                    grades.SelectedItem = grades.Items.Cast<MaterialItem>().Single(m => m.Title == title);
                    dialog.GetMaterialSelected();
                    dialog.GetGradeSelected();
                }
                // A new start fetches the textbooks again and reads the choice from the local settings.
                PracticeManager.Instance.Materials = PracticeManager.Instance.GetMaterialList();
                using (var header = new UcSubjectStudyHeader(words))
                    return header.MaterialItem.Title;
            };

            // Two volumes are chosen in turn, so neither result can come from a choice left over
            // from an earlier run.
            Assert.Equal("七年级下册", choose("七年级下册"));
            Assert.Equal("七年级上册", choose("七年级上册"));
        }

        [Fact]
        public void LockedUnitIsDisabled_AndAVipPaperDoesNotStart_NeitherPackageIsHandedOut()
        {
            // Exactly one unit of the volume is expected to be closed to this account.
            var locked = PracticeManager.Instance.GetWordUnitList(Volume("七年级上册").ID).Single(u => !u.Permission.AllowAccess);
            // The part pictures load from a file: a download from the server would hold its
            // connection until a message loop, which a test thread lacks, takes its result.
            foreach (var part in locked.Parts)
                part.Image = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "media", "cover.png");
            using (var panel = new UcSubjectStudyWordPanel(locked))
            {
                var parts = panel.Controls.Find("UcSubjectWordImageButton", true);
                // The panel must build one button per part of the locked unit, each of them
                // disabled.
                Assert.Equal(locked.Parts.Length, parts.Length);
                Assert.All(parts, p => Assert.False(p.Enabled));
            }

            var listening = PracticeManager.Instance.GetAllStudy().First(s => s.PaperType == PaperType.Paper);
            // Takes the single locked paper of the first listening subject.
            var vip = PracticeManager.Instance.GetSubjectPapers(listening.Id).Single(p => p.Locked);
            // Guid.Empty means the practice was not started.
            Assert.Equal(Guid.Empty, PracticeManager.Instance.StartPractiseSubject(vip.SubjectPaperId, vip.MIVOTOPaperId));
            // A null URL means the server did not hand out the package.
            Assert.Null(PaperManager.Instance.GetPaperDownUrl(vip.MIVOTOPaperId, PaperType.Paper, FileType.Package, vip.SubjectPaperId));
            Assert.Null(PaperManager.Instance.GetPaperDownUrl(locked.ID, PaperType.Word, FileType.Package));
        }

        [Fact]
        public void RecordsPageRestart_OpensThePagesPractice_WithNoEarlierAnswers()
        {
            // Builds a log item from the first unlocked paper of the given subject type, with the
            // fields the records page reads.
            Func<PaperType, UserTaskLogItem> first = type =>
            {
                var subject = PracticeManager.Instance.GetAllStudy().First(s => s.PaperType == type);
                var p = PracticeManager.Instance.GetSubjectPapers(subject.Id).First(e => !e.Locked);
                return new UserTaskLogItem { AreaID = p.AreaID, PaperID = p.MIVOTOPaperId, SubjectPaperId = p.SubjectPaperId, Title = p.SubjectName, Type = p.Type };
            };
            var practice = first(PaperType.ExamPaper);
            var other = first(PaperType.Paper);
            // Another practice is current, with an answer, as when the page was reached from elsewhere.
            Assert.True(TaskHelper.CheckResource(practice) && TaskHelper.CheckResource(other));
            // InitCurrentTask makes the other paper current. The unsubmitted answer is kept in its
            // controller.
            var answered = ExamManager.Instance.InitCurrentTask(other).PaperController;
            answered.SaveUnSubmitAnswer(new Model.QueueAnswer { Id = answered.QuestionItems.First().Id, UserAnswer = 1 });

            using (var main = new MainWindowStandIn())
            using (var records = new frmTaskView())
            {
                // The records page is opened for the exam paper, and its restart button is
                // pressed.
                records.Init(practice);
                ((Button)records.Controls.Find("btnRestart", true).Single()).PerformClick();

                // Restart must leave exactly one page in the window: the outline of the page's own
                // practice.
                var outline = (PaperOutlineView)main.Pages.Controls.Cast<Control>().Single();
                Assert.Equal(practice.Title, outline.Controls["lbTitle"].Text);
            }
            var current = ExamManager.Instance.CurrentTaskInfo;
            Assert.NotEmpty(current.PaperController.QuestionItems);
            // The current task after restart must have questions, and none of them may carry an
            // answer.
            Assert.All(current.PaperController.QuestionItems, q => Assert.False(current.IsAsnwered(q.Id)));
        }
    }
}

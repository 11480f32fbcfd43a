/*
 * Follows homework from its entry through download, answering and submission to its results,
 * against ApiServerFixture's server. The constructor initialises and logs in, then fills s_Entries
 * once. Details, Start and Enter repeat the calls the program makes to open a paper. WaitSubmitted
 * polls a paper's AnswerSubmitter until all queued answers are sent. Tests share the ExamManager,
 * TaskManager and HWPackageManager singletons and the server's state. A test that ends an attempt
 * therefore changes what later tests see of that entry, such as its state and its records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserControls;
using NAudio.Wave;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Homework from the homework page's entry to its results, against the API stand-in, through
    /// the classes TaskController calls for it (TaskDetails, StartTask, Continue, the records and
    /// ViewRecord). Views that need the main window are left to the program's own run.
    /// </summary>
    public class HomeworkTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// Entry titles, matched exactly against s_Entries.
        /// </summary>
        private const string LISTENING = "Unit 1 听说训练";
        private const string WRITTEN = "Unit 1 读写练习";

        /// <summary>
        /// The homework page's entries, as first listed (a finished homework leaves the list).
        /// </summary>
        private static HomeWorkVo[] s_Entries;

        public HomeworkTests()
        {
            DRAVOFENServer.Instance.Init();
            string msg;
            SystemManager.Instance.Login("13800138000", "123456", out msg);
            int total;
            // The field is static and xUnit builds an instance per test, so the list is fetched
            // only once. Later tests can still find homework an earlier test finished.
            s_Entries = s_Entries ?? HomeWorkManager.Instance.GetUnfinishedList(1, 10, out total);
        }

        /// <summary>
        /// An entry's details and content, as TaskController.TaskDetails loads them.
        /// </summary>
        private static HWDetailsVo Details(string name)
        {
            // Single throws if no entry, or more than one entry, has this name.
            var id = s_Entries.Single(p => p.Name == name).Id;
            var detail = HomeWorkManager.Instance.GetDetails(id);
            // The content is fetched separately and attached to the details, as it would be when
            // the entry is opened.
            detail.HWContent = HomeWorkManager.Instance.GetContent(id);
            return detail;
        }

        /// <summary>
        /// The package in place, the attempt started (or gone on with) and the paper as the
        /// current task, as TaskController.StartTask (or Continue) and EnterView do.
        /// </summary>
        private static PaperController Enter(HWDetailsVo detail, Guid logId)
        {
            // InitCurrentTask makes the paper current, then BuildCurrLog ties it to the given
            // attempt before PositionLog runs.
            var info = ExamManager.Instance.InitCurrentTask(detail);
            info.BuildCurrLog(logId, true);
            info.PositionLog();
            return info.PaperController;
        }

        private static PaperController Start(string name, out Guid logId)
        {
            var detail = Details(name);
            // The package must be in place before the attempt is started on the server.
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            logId = HomeWorkManager.Instance.Start(detail.Id).LogId;
            return Enter(detail, logId);
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Flattens depth-first: each child, then all of its descendants.
            return parent.Controls.Cast<Control>().SelectMany(p => new[] { p }.Concat(All(p)));
        }

        private static void WaitSubmitted(AnswerSubmitter submitter)
        {
            // Polls every 200 ms for up to 20 s, and stops early once every queued answer is
            // counted as submitted.
            for (int i = 0; i < 100 && submitter.SubmitedCount < submitter.TotalCount; i++)
                Thread.Sleep(200);
            Assert.Equal(submitter.TotalCount, submitter.SubmitedCount);
        }

        [Fact]
        public void OpeningAnEntry_ShowsItsOutline_RestartAsksTheServer_LockedOneIsRefused()
        {
            var detail = Details(LISTENING);
            using (var outline = new PaperOutlineView())
            {
                outline.ShowTaskDetails(detail, false);
                Assert.Equal(LISTENING, outline.Controls["lbTitle"].Text);
                Assert.Contains("三、信息转述", outline.Controls["lbContent"].Text);
            }
            // This is the check a restart makes before opening the entry again.
            Assert.True(TaskManager.Instance.ValiDataAuth(detail.Id).isAllow);

            var locked = Details("会员专享：听说模拟");
            Assert.True(locked.Lock);
            // Starting a locked entry gives null instead of an attempt.
            Assert.Null(HomeWorkManager.Instance.Start(locked.Id));
        }

        [Fact]
        public void Download_SavesPackageAndCommonAudio_RecordsThem_AndASecondOpenUsesTheSavedCopy()
        {
            var detail = Details(LISTENING);
            var contentId = detail.HWContent.ContentId;
            // A package is stored in the package directory as its ContentId plus ".tskp".
            var package = Path.Combine(TaskManager.Instance.GetPackageDir(), contentId + ".tskp");
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // The record from this first download gives the common audio's path relative to
            // AppDataDir.
            var record = PaperManager.Instance.GetPaperFile(contentId);
            var common = Path.Combine(Setting.AppDataDir, record.CommonPath);
            // Both files are deleted, so the next call must fetch them again.
            File.Delete(package);
            File.Delete(common);

            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // A second call that leaves the package's write time unchanged shows it used the saved
            // copy instead of downloading.
            var saved = File.GetLastWriteTimeUtc(package);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));

            record = PaperManager.Instance.GetPaperFile(contentId);
            Assert.True(File.Exists(common));
            Assert.Equal(saved, File.GetLastWriteTimeUtc(package));
            // The record keeps the package path relative to the data directory.
            Assert.Equal(Path.Combine("packages", contentId + ".tskp"), record.Path);
            Assert.Contains("信息转述", record.Content);
        }

        [Fact]
        public void ListeningPaper_StepsRunInOrder_RecordingsAreSubmittedAndMarked_TimeIsKeptLocally()
        {
            Guid logId;
            var controller = Start(LISTENING, out logId);
            var started = new List<string>();
            var recordings = new List<string>();
            // Audio steps are noted by their file, all other steps by their title, to check the
            // order below.
            controller.LeafItemStarting += (s, e) => started.Add(s is AudioPlayerStep ? ((AudioPlayerStep)s).AudioPath : ((IStep)s).Title);
            // As MainView does: a finished recording is the answer of its question.
            controller.LeafItemFinishing += (s, e) =>
            {
                var recording = s as SoundRecordStep;
                if (recording == null)
                    return;
                // The recording answers the first item of the question whose step is running.
                var item = ((QuestionVo)((QuestionStep)controller.CurrentStep).Content).Items.First();
                recordings.Add(recording.AudioPath);
                controller.SaveAnswer(new Model.QueueAnswer { Id = item.Id, QuestionType = item.Type, No = item.Number, Total = item.Score, UserAnswer = recording.AudioPath });
            };
            var choice = controller.QuestionItems.First();
            // The choice question is answered before the paper starts, with option 1 worth 2
            // points.
            controller.SaveAnswer(new Model.QueueAnswer { Id = choice.Id, QuestionType = choice.Type, No = 1, Total = 2, UserAnswer = 1 });

            // The duration timer starts before the controller, so the kept time covers the whole
            // run.
            TaskDurationManager.Instance.Start(logId, DateTime.Now);
            var done = new ManualResetEventSlim();
            // done.Set is the controller's end callback. The paper must finish within 60 s.
            controller.Start(done.Set);
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            WaitSubmitted(controller.AnswerSubmitter);
            // End gives the attempt's end time and duration, which are passed to EndTask.
            var kept = TaskDurationManager.Instance.End(logId);
            Assert.True(TaskManager.Instance.EndTask(logId, kept.EndTime, kept.Duration));

            Assert.Equal(new[] { "读题时间", "q1.wav", "答题时间", "准备时间", CommonAudio.StartRecording, "正在录音", CommonAudio.StopRecording,
                "q3.wav", "准备时间", CommonAudio.StartRecording, "正在录音", CommonAudio.StopRecording, CommonAudio.End }, started);
            // The second recording must last about 3 seconds, between 2.5 and 3.1.
            using (var reader = new WaveFileReader(recordings[1]))
                Assert.InRange(reader.TotalTime.TotalSeconds, 2.5, 3.1);
            // The kept duration must fall between 9 and 30 seconds.
            Assert.InRange(kept.Duration, 9, 30);
            var analysis = TaskManager.Instance.PaperAnalysis(logId);
            // The choice answered before the start gets its full 2 points.
            Assert.Equal(2m, analysis.Topics.Single(t => t.TopicID == choice.Id).Score);
            var recorded = analysis.Topics.Where(t => t.AnswerType == AnswerType.Audio).ToList();
            Assert.NotEmpty(recorded);
            // Each audio answer must be scored above zero.
            Assert.All(recorded, t => Assert.True(t.Score > 0));
        }

        /// <summary>
        /// Each paper's answer loop holds a pool thread until its paper controller is disposed: a
        /// paper opened again (重新开始) replaces the task, and a listening paper's log replaces the
        /// controller it was opened with. Left running, the loops starved the pool.
        /// </summary>
        [Fact]
        public void OpeningAnotherPaper_EndsTheAnswerLoopsOfThePaperItReplaces()
        {
            var detail = Details(LISTENING);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            var logId = HomeWorkManager.Instance.Start(detail.Id).LogId;
            // The submitter before BuildCurrLog and the one after it both belong to controllers
            // that get replaced.
            var info = ExamManager.Instance.InitCurrentTask(detail);
            var replaced = new List<AnswerSubmitter> { info.PaperController.AnswerSubmitter };
            info.BuildCurrLog(logId, true);
            replaced.Add(info.PaperController.AnswerSubmitter);
            // Starting the same paper again replaces the task. Only this last submitter should
            // keep running.
            var current = Start(LISTENING, out logId).AnswerSubmitter;

            // A loop takes an item of a type it sends nowhere and counts it as submitted.
            foreach (var submitter in replaced.Concat(new[] { current }))
                submitter.Enqueue(new Core.QueueAnswer { Type = PaperType.ReadAloud });
            WaitSubmitted(current);
            // Three seconds give any replaced loop still running time to take its item.
            Thread.Sleep(3000);
            // A replaced submitter counting zero shows its loop has ended.
            Assert.All(replaced, p => Assert.Equal(0, p.SubmitedCount));
        }

        /// <summary>
        /// A paper that runs to its end leaves its answer card to the window's thread: built on the
        /// step's timer thread that ended it, the card left that pool thread a Windows Forms context,
        /// and a later request's continuation run there waited for the window's thread, which was
        /// waiting for the request (the window stalled until the request timed out).
        /// </summary>
        [Fact]
        public void ListeningPaperRunToItsEnd_PostsItsAnswerCardToTheWindowsThread()
        {
            Guid logId;
            Start(LISTENING, out logId);
            var window = new WindowContext();
            // App.SyncContext is a static property, so it is set and cleared through reflection
            // with a null target.
            var syncContext = typeof(App).GetProperty("SyncContext");
            using (new MainWindowStandIn())
            using (var form = new Form())
            using (var view = new MainView { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                form.Show();
                syncContext.SetValue(null, window);
                // The stand-in runs the view's posted work inline, so its questions are built on
                // the steps' timer threads; those pool threads are not left a context.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                try
                {
                    view.Active();
                    // The paper must run to its end within 60 s and post its answer card to the
                    // window's context.
                    Assert.True(window.Posted.Wait(TimeSpan.FromSeconds(60)));
                    // No card may be open directly: it only goes through the post, which
                    // WindowContext never runs.
                    Assert.Empty(Application.OpenForms.OfType<frmPaperCard>());
                    view.Deactivating(new System.ComponentModel.CancelEventArgs());
                }
                finally
                {
                    WindowsFormsSynchronizationContext.AutoInstall = true;
                    // The context is cleared in finally, so later tests do not post into this one.
                    syncContext.SetValue(null, null);
                }
            }
        }

        /// <summary>
        /// The window thread's context: it only notes that something was posted to it.
        /// </summary>
        private sealed class WindowContext : SynchronizationContext
        {
            /// <summary>
            /// Set on the first post and never reset.
            /// </summary>
            public ManualResetEventSlim Posted { get; } = new ManualResetEventSlim();

            /// <summary>
            /// The callback is never run; the post is only noted.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Posted.Set();
        }

        [Fact]
        public void WrittenPaper_ChosenAndTypedAnswersAreMarked_AnEmptyOneShowsOnTheAnswerCard()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            var items = controller.QuestionItems.ToList();
            // The blank answer is taken from a view bound to the paper's only blank-filling
            // question, so it has the form the real view produces.
            var blanks = new BlankFillingQuestionView();
            blanks.BindContent(items.OfType<BlankFillingQuestionVo>().Single(), false);
            All(blanks).OfType<UcUnderlineTextBox>().Single().Value = "apples";
            // Answers follow the question order. null leaves the second question empty.
            var answers = new object[] { 2, null, blanks.GetAnswer(), "In Beijing." };
            for (int i = 0; i < items.Count; i++)
                controller.SaveAnswer(new Model.QueueAnswer { Id = items[i].Id, QuestionType = items[i].Type, No = items[i].Number, Total = items[i].Score, UserAnswer = answers[i] });

            using (var card = new frmPaperCard())
                Assert.Contains(All(card).OfType<Label>(), p => p.Text == "已答 3 题，未答 1 题");
            WaitSubmitted(controller.AnswerSubmitter);
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);

            var analysis = TaskManager.Instance.PaperAnalysis(logId);
            // The scores come back in question order: the empty answer scores 0, and the three
            // others score 2 each.
            Assert.Equal(new[] { 2m, 0m, 2m, 2m }, items.Select(p => analysis.Topics.Single(t => t.TopicID == p.Id).Score));
        }

        [Fact]
        public void PaperCard_AClickedNumberPutsThePaperOnItsQuestion()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            // Start with no end callback puts the paper on its first step.
            controller.Start(null);
            var blank = controller.QuestionItems.OfType<BlankFillingQuestionVo>().Single();
            using (var card = new frmPaperCard())
            {
                card.Show();
                // Clicks the card button numbered as the blank question.
                All(card).OfType<Button>().Single(p => p.Text == blank.Number.ToString()).PerformClick();
                // A number click closes the card with Cancel. SelectedStep then holds the chosen
                // question's step.
                Assert.Equal(DialogResult.Cancel, card.DialogResult);
                // As WriteMainView's cancel branch does with the card's choice.
                controller.SetStep(card.SelectedStep);
            }
            // The current step must now contain the blank question.
            Assert.Contains(blank, ((QuestionVo)((QuestionStep)controller.CurrentStep).Content).Items);
        }

        [Fact]
        public void Results_ListTheAttempt_ItsViewLinkOpensTheMarkedAnswers()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            var first = controller.QuestionItems.First();
            controller.SaveAnswer(new Model.QueueAnswer { Id = first.Id, QuestionType = first.Type, No = 1, Total = 2, UserAnswer = 2 });
            WaitSubmitted(controller.AnswerSubmitter);
            // Ending the attempt puts it in the records list.
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);
            // The details are loaded again after the attempt ended.
            var detail = Details(WRITTEN);

            using (var records = new frmTaskView())
            {
                records.ShowTaskDetails(detail.Type, TaskManager.Instance.ViewTask(detail.Id), detail.Setting?.Tip);
                // The attempt's row is found by its TaskLogID cell.
                var row = ((DataGridView)records.Controls.Find("dgv", true).Single()).Rows.Cast<DataGridViewRow>().Single(p => (Guid)p.Cells["TaskLogID"].Value == logId);
                Assert.Equal("查看", row.Cells["colView"].Value);
            }
            // As TaskController.ViewRecord does for a paper.
            Assert.True(TaskManager.Instance.GetParsingAuth(logId).isAllow);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // The paper must be current before ViewPaperResult fills it with the marks.
            ExamManager.Instance.InitCurrentTask(detail);
            var analysis = TaskManager.Instance.PaperAnalysis(logId);
            Assert.Equal(LogStatus.Commited, analysis.Status);
            // This student is no VIP: ViewRecord shows the VIP prompt; a VIP's view shows the marks.
            Assert.Equal(ShowResultType.LimitedStandard, analysis.ShowAnalysisType);
            using (var result = new ViewPaperResult())
                result.InitData(logId, analysis);
            var marked = ExamManager.Instance.CurrentTaskInfo.PaperController;
            // The stored answer is read back as the string "2", scored 2.
            Assert.Equal(2m, marked.QuestionItems.First().UserScore);
            Assert.Equal("2", marked.GetAnswer(first.Id));
        }

        [Fact]
        public void CorruptPackage_RaisesThePackageError_ReDownloadRepairsIt()
        {
            var detail = Details(WRITTEN);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // Three bytes overwrite the saved package, so it can no longer be read.
            File.WriteAllBytes(Path.Combine(TaskManager.Instance.GetPackageDir(), detail.HWContent.ContentId + ".tskp"), new byte[] { 1, 2, 3 });

            // The error's message is the argument ReDownFile takes to fetch the package again.
            var error = Assert.Throws<InvalidPackageException>(() => ExamManager.Instance.InitCurrentTask(detail));
            TaskHelper.ReDownFile(error.Message);

            // After the fresh download, the paper opens as the current task.
            Assert.NotNull(ExamManager.Instance.CurrentTaskInfo.PaperController);
        }

        [Fact]
        public void Continue_AnAttemptLeftHalfDone_GoesOnAtItsFirstUnansweredQuestionWithItsAnswers()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            var items = controller.QuestionItems.ToList();
            // The reading question's two choices are answered, the blank after them is not.
            for (int i = 0; i < 2; i++)
                controller.SaveAnswer(new Model.QueueAnswer { Id = items[i].Id, QuestionType = items[i].Type, No = i + 1, Total = 2, UserAnswer = i });
            WaitSubmitted(controller.AnswerSubmitter);

            // Left there; the entry is opened again and continued.
            var detail = Details(WRITTEN);
            Assert.Equal(HomeworkStateEnum.Started, detail.State);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // Continue returns the attempt that was left open, not a new one.
            Assert.Equal(logId, ExamManager.Instance.Continue(detail));
            var continued = Enter(detail, logId);

            // The first two answers are restored, and the third question has none.
            Assert.Equal(new object[] { "0", "1", null }, continued.QuestionItems.Take(3).Select(p => continued.GetAnswer(p.Id)));
            continued.Start(null);
            // The continued paper must open at the third question, its first unanswered one.
            Assert.Contains(continued.QuestionItems.ElementAt(2), ((QuestionVo)((QuestionStep)continued.CurrentStep).Content).Items);
            // Ends the attempt on the server.
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);
        }

        [Fact]
        public void BookHomework_OpensOnceItsBookIsActivated_AWrongCodeIsRefused()
        {
            var detail = Details("同步练习册：Unit 1 同步练习");
            Assert.True(detail.Lock);
            Assert.Equal(HomeworkContentSourceEnum.MIVOTOWeb, detail.ContentSource);
            // As TaskController.GetDetailVo offers the book's activation.
            var book = TaskManager.Instance.GetTaskBook(detail.Id);
            Assert.False(book.IsActivation);
            // The subject's id and name are what the activation dialog needs.
            var subject = PracticeManager.Instance.GetSubjectV3(book.BookId, 0);
            // The success tip is a modal dialog; it is closed as soon as it waits.
            EventHandler closeTip = (s, e) => Application.OpenForms.OfType<TipDialog>().ToList().ForEach(p => p.Close());
            // The idle handler closes every open TipDialog, so the success tip's modal loop
            // returns.
            Application.Idle += closeTip;
            using (var dialog = new dlgActiveBook(subject.SubjectId, subject.SubjectName, null))
            {
                dialog.Show();
                // The wrong code goes first and must leave the dialog open with its error message.
                // The right code then closes it with OK.
                foreach (var code in new[] { "BOOK-0000", "BOOK-7A-2024" })
                {
                    dialog.Controls.Find("tbCode", true).Single().Text = code;
                    ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
                    if (code == "BOOK-0000")
                        Assert.Equal("激活失败，请检查激活码", dialog.Controls.Find("lbMsg", true).Single().Text);
                }
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // Removed so the handler does not close tips in later tests.
            Application.Idle -= closeTip;

            // Loaded again after activation: the entry must now be unlocked and open.
            detail = Details("同步练习册：Unit 1 同步练习");
            Assert.False(detail.Lock);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            Assert.NotNull(Enter(detail, HomeWorkManager.Instance.Start(detail.Id).LogId));
        }

        [Fact]
        public void RejectedSubmit_StaysQueued()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            // The attempt is ended before any answer, so the server rejects the submit.
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);
            var seen = new ManualResetEventSlim();
            string reason = null;
            // The Error handler keeps the server's message and signals that the rejection arrived.
            controller.AnswerSubmitter.Error += (s, e) => { reason = e.Exception.Message; seen.Set(); };

            var first = controller.QuestionItems.First();
            controller.SaveAnswer(new Model.QueueAnswer { Id = first.Id, QuestionType = first.Type, No = 1, Total = 2, UserAnswer = 2 });

            Assert.True(seen.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal("这次作答已经交卷", reason);
            // The rejected answer is not counted as submitted.
            Assert.Equal(0, controller.AnswerSubmitter.SubmitedCount);
        }
    }
}

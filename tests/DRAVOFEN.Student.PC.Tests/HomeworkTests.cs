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
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserControls;
using NAudio.Wave;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Homework from the list card to its results, against the API stand-in, through the classes the
    /// card, the paper views and the result pages call. Views that need the main window are left
    /// to the program's own run.
    /// </summary>
    public class HomeworkTests : IClassFixture<ApiServerFixture>
    {
        private const string LISTENING = "Unit 1 听说训练";
        private const string WRITTEN = "Unit 1 读写练习";

        /// <summary>
        /// The homework page's cards, as first listed (a finished homework leaves the list).
        /// </summary>
        private static UserTaskLogItem[] s_Cards;

        public HomeworkTests()
        {
            DRAVOFENServer.Instance.Init();
            string msg;
            SystemManager.Instance.Login("13800138000", "123456", out msg);
            s_Cards = s_Cards ?? TaskManager.Instance.NeedCompleteTask();
        }

        private static UserTaskLogItem Card(string title)
        {
            return s_Cards.Single(p => p.Title == title);
        }

        /// <summary>
        /// The card's resources and task, then a new attempt, as the outline's start does.
        /// </summary>
        private static PaperController Start(string title, out Guid logId)
        {
            Assert.True(TaskHelper.CheckResource(Card(title)));
            var info = ExamManager.Instance.InitCurrentTask(Card(title));
            logId = TaskManager.Instance.StartTask();
            info.BuildCurrLog(logId, true);
            return info.PaperController;
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(p => new[] { p }.Concat(All(p)));
        }

        private static void WaitSubmitted(AnswerSubmitter submitter)
        {
            for (int i = 0; i < 100 && submitter.SubmitedCount < submitter.TotalCount; i++)
                Thread.Sleep(200);
            Assert.Equal(submitter.TotalCount, submitter.SubmitedCount);
        }

        [Fact]
        public void OpeningACard_ShowsItsOutline_RestartAsksTheServer_LockedCardIsRefused()
        {
            var card = Card(LISTENING);
            Assert.True(TaskHelper.CheckResource(card));
            ExamManager.Instance.InitCurrentTask(card);
            using (var outline = new PaperOutlineView())
            {
                outline.InitPaperResolver();
                Assert.Equal(LISTENING, outline.Controls["lbTitle"].Text);
                Assert.Contains("三、信息转述", outline.Controls["lbContent"].Text);
            }
            Assert.True(TaskManager.Instance.ValiDataAuth(card.ID).isAllow);

            var locked = Card("会员专享：听说模拟");
            Assert.True(locked.IsChargePaper);
            Assert.False(TaskHelper.CheckResource(locked));
            Assert.False(File.Exists(Path.Combine(TaskManager.Instance.GetPackageDir(), locked.PaperID + ".tskp")));
        }

        [Fact]
        public void Download_SavesPackageAndCommonAudio_RecordsThem_AndASecondOpenUsesTheSavedCopy()
        {
            var card = Card(LISTENING);
            var package = Path.Combine(TaskManager.Instance.GetPackageDir(), card.PaperID + ".tskp");
            var common = Path.Combine(TaskManager.Instance.GetCommonPackageDir(), card.AreaID + ".tskp");
            File.Delete(package);
            File.Delete(common);

            Assert.True(TaskHelper.CheckResource(card));
            var saved = File.GetLastWriteTimeUtc(package);
            Assert.True(TaskHelper.CheckResource(card));

            Assert.True(File.Exists(common));
            Assert.Equal(saved, File.GetLastWriteTimeUtc(package));
            var record = PaperManager.Instance.GetPaperFile(card.PaperID);
            Assert.Equal(Path.Combine("packages", card.PaperID + ".tskp"), record.Path);
            Assert.Contains("信息转述", record.Content);
        }

        [Fact]
        public void ListeningPaper_StepsRunInOrder_RecordingsAreSubmittedAndMarked_TimeIsKeptLocally()
        {
            Guid logId;
            var controller = Start(LISTENING, out logId);
            var started = new List<string>();
            var recordings = new List<string>();
            controller.LeafItemStarting += (s, e) => started.Add(s is AudioPlayerStep ? ((AudioPlayerStep)s).AudioPath : ((IStep)s).Title);
            // As MainView does: a finished recording is the answer of its question.
            controller.LeafItemFinishing += (s, e) =>
            {
                var recording = s as SoundRecordStep;
                if (recording == null)
                    return;
                var item = ((QuestionVo)((QuestionStep)controller.CurrentStep).Content).Items.First();
                recordings.Add(recording.AudioPath);
                controller.SaveAnswer(new Model.QueueAnswer { Id = item.Id, QuestionType = item.Type, No = item.Number, Total = item.Score, UserAnswer = recording.AudioPath });
            };
            var choice = controller.QuestionItems.First();
            controller.SaveAnswer(new Model.QueueAnswer { Id = choice.Id, QuestionType = choice.Type, No = 1, Total = 2, UserAnswer = 1 });

            TaskDurationManager.Instance.Start(logId, DateTime.Now);
            var done = new ManualResetEventSlim();
            controller.Start(done.Set);
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)));
            WaitSubmitted(controller.AnswerSubmitter);
            var kept = TaskDurationManager.Instance.End(logId);
            Assert.True(TaskManager.Instance.EndTask(logId, kept.EndTime, kept.Duration));

            Assert.Equal(new[] { "读题时间", "q1.wav", "答题时间", "准备时间", CommonAudio.StartRecording, "正在录音", CommonAudio.StopRecording,
                "q3.wav", "准备时间", CommonAudio.StartRecording, "正在录音", CommonAudio.StopRecording, CommonAudio.End }, started);
            using (var reader = new WaveFileReader(recordings[1]))
                Assert.InRange(reader.TotalTime.TotalSeconds, 2.5, 3.1);
            Assert.InRange(kept.Duration, 9, 30);
            var analysis = TaskManager.Instance.PaperAnalysis(logId);
            Assert.Equal(2m, analysis.Topics.Single(t => t.TopicID == choice.Id).Score);
            Assert.All(analysis.Topics.Where(t => t.AnswerType == AnswerType.Audio), t => Assert.True(t.Score > 0));
        }

        [Fact]
        public void WrittenPaper_ChosenAndTypedAnswersAreMarked_AnEmptyOneShowsOnTheAnswerCard()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            var items = controller.QuestionItems.ToList();
            var blanks = new BlankFillingQuestionView();
            blanks.BindContent(items.OfType<BlankFillingQuestionVo>().Single(), false);
            All(blanks).OfType<UcUnderlineTextBox>().Single().Value = "apples";
            var answers = new object[] { 2, null, blanks.GetAnswer(), "In Beijing." };
            for (int i = 0; i < items.Count; i++)
                controller.SaveAnswer(new Model.QueueAnswer { Id = items[i].Id, QuestionType = items[i].Type, No = items[i].Number, Total = items[i].Score, UserAnswer = answers[i] });

            using (var card = new frmPaperCard())
                Assert.Contains(All(card).OfType<Label>(), p => p.Text == "已答 3 题，未答 1 题");
            WaitSubmitted(controller.AnswerSubmitter);
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);

            var analysis = TaskManager.Instance.PaperAnalysis(logId);
            Assert.Equal(new[] { 2m, 0m, 2m, 2m }, items.Select(p => analysis.Topics.Single(t => t.TopicID == p.Id).Score));
        }

        [Fact]
        public void PaperCard_AClickedNumberPutsThePaperOnItsQuestion()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            controller.Start(null);
            var blank = controller.QuestionItems.OfType<BlankFillingQuestionVo>().Single();
            using (var card = new frmPaperCard())
            {
                card.Show();
                All(card).OfType<Button>().Single(p => p.Text == blank.Number.ToString()).PerformClick();
                Assert.Equal(DialogResult.Cancel, card.DialogResult);
                // As WriteMainView's cancel branch does with the card's choice.
                controller.SetStep(card.SelectedStep);
            }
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
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);

            using (var records = new frmTaskView())
            {
                records.Init(Card(WRITTEN));
                var row = ((DataGridView)records.Controls.Find("dgv", true).Single()).Rows.Cast<DataGridViewRow>().Single(p => (Guid)p.Cells["TaskLogID"].Value == logId);
                Assert.Equal("查看", row.Cells["colView"].Value);
            }
            Assert.True(TaskManager.Instance.GetParsingAuth(logId).isAllow);
            var resp = TaskHelper.InitTaskResult(Card(WRITTEN), logId);
            using (var result = new ViewPageExamResult())
                result.InitData(resp);
            var marked = ExamManager.Instance.CurrentTaskInfo.PaperController;
            Assert.Equal(2m, marked.QuestionItems.First().UserScore);
            Assert.Equal("2", marked.GetAnswer(first.Id));
        }

        [Fact]
        public void CorruptPackage_RaisesThePackageError_ReDownloadRepairsIt()
        {
            var card = Card(WRITTEN);
            Assert.True(TaskHelper.CheckResource(card));
            File.WriteAllBytes(Path.Combine(TaskManager.Instance.GetPackageDir(), card.PaperID + ".tskp"), new byte[] { 1, 2, 3 });

            var error = Assert.Throws<InvalidPackageException>(() => ExamManager.Instance.InitCurrentTask(card));
            TaskHelper.ReDownFile(error.Message);

            Assert.NotNull(ExamManager.Instance.CurrentTaskInfo.PaperController);
        }

        [Fact]
        public void RejectedSubmit_StaysQueued()
        {
            Guid logId;
            var controller = Start(WRITTEN, out logId);
            TaskManager.Instance.EndTask(logId, DateTime.Now, 30);
            var seen = new ManualResetEventSlim();
            string reason = null;
            controller.AnswerSubmitter.Error += (s, e) => { reason = e.Exception.Message; seen.Set(); };

            var first = controller.QuestionItems.First();
            controller.SaveAnswer(new Model.QueueAnswer { Id = first.Id, QuestionType = first.Type, No = 1, Total = 2, UserAnswer = 2 });

            Assert.True(seen.Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal("这次作答已经交卷", reason);
            Assert.Equal(0, controller.AnswerSubmitter.SubmitedCount);
        }
    }
}

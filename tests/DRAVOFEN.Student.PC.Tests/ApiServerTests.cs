using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using ApiServer;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Starts the API stand-in on a free port with a fresh state and points the client at it as
    /// the program does. The client is a process-wide singleton that initialises once, so it is
    /// made to initialise again before and after (other tests point it elsewhere).
    /// </summary>
    public class ApiServerFixture : IDisposable
    {
        public ApiServerFixture()
        {
            LogManager.Init(Path.Combine(Path.GetTempPath(), "core-tests-log"));
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            StateDir = Path.Combine(Path.GetTempPath(), "apiserver-" + Guid.NewGuid().ToString("N"));
            Host = new ApiHost(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), StateDir);
            Host.Start();
            Reinitialise();
            Client.Instance.Init("http://127.0.0.1:" + port + "/");
        }

        public ApiHost Host { get; private set; }

        public string StateDir { get; private set; }

        private static void Reinitialise()
        {
            typeof(Client).GetProperty("IsInitialized").SetValue(Client.Instance, false);
        }

        public void Dispose()
        {
            Host.Dispose();
            Reinitialise();
            Directory.Delete(StateDir, true);
        }
    }

    /// <summary>
    /// What the API stand-in decides from its state: the VIP gate of score details, an attempt's
    /// score over all its items, the seeded homework's settings and its kept open attempt.
    /// </summary>
    public class ApiServerTests : IClassFixture<ApiServerFixture>
    {
        private const string LOGIN = "13800138000";
        private const string PASSWORD = "123456";

        private readonly ApiServerFixture m_Server;

        public ApiServerTests(ApiServerFixture server)
        {
            m_Server = server;
        }

        private static HomeWorkVo Homework(string login, PaperType type)
        {
            string msg;
            Assert.True(SystemManager.Instance.Login(login, PASSWORD, out msg));
            int total;
            return HomeWorkManager.Instance.GetList(1, 10, out total).First(p => p.Type == type && !p.Lock);
        }

        /// <summary>
        /// The read-aloud homework started and its first item ("tea", 2 s of model audio) read for
        /// 2 s; the answer's id.
        /// </summary>
        private static string ReadFirstItem(string login, out Guid logId)
        {
            var hw = Homework(login, PaperType.ReadAloud);
            logId = HomeWorkManager.Instance.Start(hw.Id).LogId;
            ExamReadManager.Instance.GetContents(HomeWorkManager.Instance.GetContent(hw.Id).ContentId, logId);
            using (var wav = File.OpenRead(WordTextReadTests.Wav(2)))
                return AnswerManager.Instance.SubmitRead(new Answer { LogId = logId, Key = ExamReadManager.Instance.PaperInfo.Items[0].Id.ToString(), Content = wav });
        }

        [Fact]
        public void PronunciationDetails_NeedVip_TheTestOnlyVipGetsThem()
        {
            // The second seeded student, so that the other tests keep a student who is no VIP.
            Guid logId;
            var answerId = ReadFirstItem("13800138001", out logId);
            var result = TaskManager.Instance.CheckReadResult(answerId, ShowResultType.Unknown);
            Assert.Equal(ShowScore.NeedVip, result.ShowScoreType);
            Assert.Equal(ShowScore.NeedVip, result.ShowPronType);

            m_Server.Host.State.SetVipForTest("13800138001", VipType.一年Vip, DateTime.Now.AddDays(30));
            result = TaskManager.Instance.CheckReadResult(answerId, ShowResultType.Unknown);
            Assert.Equal(ShowScore.Show, result.ShowScoreType);
            Assert.Equal(ShowScore.Show, result.ShowPronType);
        }

        [Fact]
        public void ReadAloudAttempt_ScoresOverAllItems_AnUnreadItemCountsNothing()
        {
            Guid logId;
            var answerId = ReadFirstItem(LOGIN, out logId);
            Assert.Equal("A+", TaskManager.Instance.CheckReadResult(answerId, ShowResultType.Unknown).Result);
            // Asking for the analysis hands the attempt in, as the reading window's card does.
            Assert.Equal("33.3", TaskManager.Instance.ReadAnalysis(logId).Result);
        }

        [Fact]
        public void ListeningPaper_AllowsSwitching_AndAStartAgainGoesOnWithTheAnsweredAttempt()
        {
            var listening = Homework(LOGIN, PaperType.Paper);
            var first = HomeWorkManager.Instance.Start(listening.Id);
            Assert.True(first.IsSwitch);
            // "What's the boy's name?" (key: option 1).
            TaskManager.Instance.SubjectTopic(Choice(first.LogId, Guid.Parse("b1ea6c2e-9982-4b41-8985-7113aab4c7be"), "1"));

            var again = HomeWorkManager.Instance.Start(listening.Id);
            Assert.Equal(first.LogId, again.LogId);
            Assert.Single(TaskManager.Instance.GetTaskLogInfos(again.LogId));
            Assert.Equal(0, TaskManager.Instance.ViewTask(listening.Id).Logs.Single().EndTime);
        }

        private static Answer Choice(Guid logId, Guid itemId, string option)
        {
            return new Answer
            {
                LogId = logId,
                Id = itemId,
                No = 1,
                Score = 2,
                QuestType = QuestionType.SimpleChoice,
                Content = new MemoryStream(Encoding.UTF8.GetBytes(option))
            };
        }
    }
}

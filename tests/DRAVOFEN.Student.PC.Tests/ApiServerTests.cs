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

    public class ApiServerTests : IClassFixture<ApiServerFixture>
    {
        private const string LOGIN = "13800138000";
        private const string PASSWORD = "123456";

        [Fact]
        public void Login_SeededStudentSucceeds_WrongPasswordGivesTheServersError()
        {
            string msg;
            Assert.False(SystemManager.Instance.Login(LOGIN, "wrong", out msg));
            Assert.Equal("账号或密码错误", msg);

            Assert.True(SystemManager.Instance.Login(LOGIN, PASSWORD, out msg));
            Assert.Equal("张小明", SystemManager.Instance.CurrentLogin.Name);
        }

        [Fact]
        public void HomeworkList_HasTheClassHomeworkOfEveryKind()
        {
            string msg;
            SystemManager.Instance.Login(LOGIN, PASSWORD, out msg);

            int total;
            var list = HomeWorkManager.Instance.GetList(1, 10, out total);

            Assert.Equal(6, total);
            Assert.Equal(6, list.Length);
            foreach (var type in new[] { PaperType.Word, PaperType.Text, PaperType.Paper, PaperType.ExamPaper, PaperType.ReadAloud })
                Assert.Contains(list, p => p.Type == type);
            Assert.Single(list, p => p.Lock);
        }

        [Fact]
        public void StartedHomework_SubmittedChoiceAnswers_AreMarkedInTheAnalysis()
        {
            string msg;
            SystemManager.Instance.Login(LOGIN, PASSWORD, out msg);
            int total;
            var written = HomeWorkManager.Instance.GetList(1, 10, out total).First(p => p.Type == PaperType.ExamPaper);
            var log = HomeWorkManager.Instance.Start(written.Id);
            // "How old is Lucy?" (key: option 2) and "What does Lucy often do?" (key: option 0).
            var right = Guid.Parse("86b98b55-7c7a-45fc-b4af-c69be90ff446");
            var wrong = Guid.Parse("6a113eef-ff9f-4c88-be61-d5d35b4aa7fd");

            TaskManager.Instance.SubjectTopic(Choice(log.LogId, right, "2"));
            TaskManager.Instance.SubjectTopic(Choice(log.LogId, wrong, "1"));
            var analysis = TaskManager.Instance.PaperAnalysis(log.LogId);

            Assert.Equal(2m, analysis.Topics.Single(t => t.TopicID == right).Score);
            Assert.Equal(0m, analysis.Topics.Single(t => t.TopicID == wrong).Score);
            Assert.Equal("2", analysis.Topics.Single(t => t.TopicID == right).UserAnswer);
            Assert.Equal(2m, analysis.Score);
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

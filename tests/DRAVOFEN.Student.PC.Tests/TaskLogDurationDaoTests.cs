using System;
using System.IO;
using System.Linq;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Logger;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    public class TaskLogDurationDaoTests
    {
        // The program registers the ORM's Guid converter at start, before any Dao is touched;
        // Mono may initialise a Dao type as soon as the method that uses it is compiled, so this
        // runs in the constructor.
        public TaskLogDurationDaoTests()
        {
            LogManager.Init(Path.Combine(Path.GetTempPath(), "core-tests-log"));
            DRAVOFENServer.Instance.Init();
        }

        [Fact]
        public void StartUpdateEnd_KeepsOneLogRowWithItsDurationAndClosesTheRound()
        {
            var logId = Guid.NewGuid();
            var start = new DateTime(2024, 5, 1, 8, 0, 0);

            long roundId;
            var log = TaskLogDurationDao.Instance.Start(logId, start, out roundId);
            TaskLogDurationDao.Instance.UpdateDuration(log, 42, start.AddSeconds(42));
            var ended = TaskLogDurationDao.Instance.End(logId, 50, start.AddSeconds(50));

            var stored = TaskLogDurationDao.Instance.GetLog(logId);
            Assert.Equal(log.Id, stored.Id);
            Assert.Equal(50, stored.Duration);
            Assert.Equal(start.AddSeconds(50), stored.ServerEndTime);
            Assert.NotEqual(default(DateTime), ended.EndTime);
            var round = HwDurationDao.Instance.GetByLogId(log.Id).Single();
            Assert.Equal(roundId, round.Id);
            Assert.Equal(start.AddSeconds(50), round.End);
        }
    }
}

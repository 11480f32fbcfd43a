/*
 * Checks that the logger, pointed at a fresh temporary folder with its level set to Info, writes
 * Info lines to a file named after today's date and drops Debug lines.
 */
using System;
using System.IO;
using DRAVOFEN.Logger;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    public class LoggerTests
    {
        [Fact]
        public void Info_WritesToDatedFile_AndLevelDropsLowerLines()
        {
            var dir = Path.Combine(Path.GetTempPath(), "log-" + Guid.NewGuid().ToString("N"));
            LogManager.Init(dir);
            LogManager.Level = Level.Info;
            var logger = LogManager.GetLogger("LoggerTests");
            logger.Info("written line");
            logger.Debug("dropped line");

            // The file name is today's date as yyyyMMdd, for example 20240506.log on 6 May 2024,
            // inside the folder given to Init.
            var path = Path.Combine(dir, DateTime.Today.ToString("yyyyMMdd") + ".log");
            string text;
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fs))
                text = reader.ReadToEnd();
            Assert.Contains("written line", text);
            Assert.DoesNotContain("dropped line", text);
        }
    }
}

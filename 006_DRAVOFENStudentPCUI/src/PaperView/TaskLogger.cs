/*
 * Writes "method,content" info lines to a log for the current exam task. When no task or paper
 * controller is active, the logger stays null and Info does nothing.
 */
using System;
using System.IO;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.UI.PaperView {
    /// <summary>
    /// 任务日志
    /// </summary>
    public class TaskLogger {
        ILogger logger;

        public TaskLogger(Type type) {
            var info = Core.Manager.ExamManager.Instance.CurrentTaskInfo;
            if (info == null || info.PaperController == null) { return; }
            // The log goes to answer.json in the task's output folder, under a logger named by the
            // task's log id.
            Logger.LogManager.Init_Path(Path.Combine(info.OutFilePath, $"answer.json"));
            logger = Logger.LogManager.GetLogger(info.TaskLogID.ToString());
        }

        public void Info(string method, string content = "") {
            if (this.logger == null) { return; }
            logger.InfoFomart($"{method},{content}");
        }
    }
}

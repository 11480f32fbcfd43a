/*
 * Holds the state of one open task: its identity and paper type, the current answer log, and the
 * resolvers that read the paper and common-audio packages. ExamManager fills it in, attaches the
 * resolvers, and disposes it when another task opens. SetCurLogId and BuildCurrLog then set the
 * log, PositionLog restores answers and position from the server, and ReadFile serves package
 * files with a common-audio fallback. SetCurLogId rebuilds resolvers through ExamManager's current
 * task, so this instance must be the open one.
 */
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.PaperResolve.V2;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using System;
using System.IO;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class TaskInfo : IDisposable
    {
        #region 解析

        /// <summary>
        /// 当前试卷文件解析
        /// </summary>
        internal PaperPackageResolver PaperPackageResolver { get; set; }

        /// <summary>
        /// 当前任务的公共音频文件解析
        /// </summary>
        internal CommonAudioPackageResolver CommonAudioPackageResolver { get; set; }

        /// <summary>
        /// 试卷文件信息
        /// </summary>
        internal PaperFileInfo PaperInfo { get; set; }

        /// <summary>
        /// 公用音频
        /// </summary>
        internal Stream CommonAudioStream { get; set; }

        #endregion

        #region 打开文件
        /// <summary>
        /// 试卷
        /// </summary>
        internal Stream PaperStream { get; set; }

        #endregion

        #region 基本信息

        /// <summary>
        /// Entry the task was opened from; for homework, one is built from the homework details. It
        /// carries the log that SetCurLogId and FinishCurLog update.
        /// </summary>
        public UserTaskLogItem CoverItem { get; set; }

        /// <summary>
        /// 任务内容，即 <see cref="CoverItem"/>
        /// </summary>
        public UserTaskLogItem Content
        {
            get { return CoverItem; }
        }

        /// <summary>
        /// 作业ID（按作业打开时）
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 作业详情（按作业打开时）
        /// </summary>
        public HWDetailsVo TaskVo { get; set; }

        /// <summary>
        /// 作业是否允许切换题目（答题卡）
        /// </summary>
        public bool IsSwitch
        {
            // False whenever TaskVo is null, which is the case for tasks not opened as homework.
            get { return TaskVo != null && TaskVo.IsSwtich; }
        }

        /// <summary>
        /// 当前作答记录
        /// </summary>
        public TaskLogItem CurrentTaskLog { get; private set; }

        /// <summary>
        /// 当前作答的输出目录（作答日志等）
        /// </summary>
        public string OutFilePath { get; private set; }

        public string Name { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public TaskType TaskType { get; set; }

        /// <summary>
        /// 试卷的类型
        /// </summary>
        public PaperType PaperType { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 科目试卷Id
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// 考试任务Id
        /// </summary>
        public Guid TaskLogID { get; private set; }

        public void SetCurLogId(Guid taskLogId)
        {
            // Without CoverItem only TaskLogID changes; otherwise the Log entry is created if
            // needed and marked open by setting EndTime to 0.
            TaskLogID = taskLogId;
            if (CoverItem != null)
            {
                if (CoverItem.Log == null)
                {
                    CoverItem.Log = new TaskLogModelItem();
                }
                CoverItem.Log.LogID = taskLogId;
                CoverItem.Log.EndTime = 0;
                #region 恢复
                // Reads ExamManager's current task, not this instance. For 公用音频题试卷 and 段型试卷 papers
                // the resolvers are rebuilt, which disposes the existing paper controller along
                // with anything already loaded into it.
                var pType = ExamManager.Instance.CurrentTaskInfo.PaperType;
                if (pType == PaperType.公用音频题试卷 || pType == PaperType.段型试卷)
                {
                    ExamManager.Instance.ResolvePaperContent();
                }
                #endregion
            }
        }

        /// <summary>
        /// 建立当前作答记录：设置日志ID并准备输出目录
        /// </summary>
        public void BuildCurrLog(Guid taskLogId, bool canContinue)
        {
            SetCurLogId(taskLogId);
            CurrentTaskLog = new TaskLogItem
            {
                LogId = taskLogId,
                CanContinue = canContinue,
                Time = DateTime.Now
            };
            // The output folder is UserAnswerDir\<log ID>; CreateDirectory does nothing when the
            // folder already exists.
            OutFilePath = Path.Combine(FileManager.Instance.UserAnswerDir, taskLogId.ToString());
            Directory.CreateDirectory(OutFilePath);
        }

        /// <summary>
        /// 将试卷定位到服务端记录的作答位置，下次开始时从该题开始；已作答的题目带回其答案
        /// </summary>
        public void PositionLog()
        {
            // Needs the resolvers in place; without a paper controller, nothing is restored.
            if (PaperController == null) return;
            Guid lastTopicId;
            var answers = TaskManager.Instance.ViewTaskLog(TaskLogID, out lastTopicId);
            if (answers != null)
                PaperController.InitAnswers(answers.Where(p => !string.IsNullOrEmpty(p.UserAnswer)).ToDictionary(p => p.UniqueID, p => (object)p.UserAnswer));
            var position = TaskManager.Instance.GetTaskLogPosition(TaskLogID);
            // An empty topic ID means no position was recorded, so the paper stays where it is;
            // otherwise the topic ID is converted to a progress index.
            if (position.TopicInfoId == Guid.Empty) return;
            PaperController.Position(PaperController.GetProgressIndex(position.TopicInfoId));
        }

        /// <summary>
        /// 取题目的作答
        /// </summary>
        public object GetAnswer(Guid id)
        {
            // Null when no paper is resolved.
            return PaperController?.GetAnswer(id);
        }

        /// <summary>
        /// 题目是否已作答
        /// </summary>
        public bool IsAsnwered(Guid id)
        {
            return PaperController != null && PaperController.IsAsnwered(id);
        }

        public void FinishCurLog()
        {
            if (CoverItem != null && CoverItem.Log != null)
            {
                // A non-zero EndTime, in Unix seconds, marks the log finished; SetCurLogId sets it
                // back to 0.
                CoverItem.Log.EndTime = TimeUntils.UnixTimeStampBySeconds(DateTime.Now);
            }
        }

        #endregion

        #region 关闭

        public PaperController PaperController
        {
            get
            {
                // Null when no resolver is attached.
                if (PaperPackageResolver != null)
                {
                    return PaperPackageResolver.PaperController;
                }
                return null;
            }
        }
        #endregion
        #region 辅助方法
        public FileCache ReadFile(string file)
        {
            // The paper package is searched first. Only a miss on a path whose friendly form
            // starts with common\ (in any case) is retried in the common-audio package with that
            // prefix removed; for example, common\a.mp3 becomes a.mp3. PaperPackageResolver must
            // be set.
            var result = PaperPackageResolver.ReadFile(file);
            if (result == null)
            {
                if (AbstractPackageResolver.GetFriendlyPath(file).StartsWith("common\\", System.StringComparison.OrdinalIgnoreCase))
                {
                    file = file.Substring("common\\".Length);
                    result = CommonAudioPackageResolver.ReadFile(file);
                }
            }
            return result;
        }

        public Stream ReadFileStream(string file)
        {
            var fd = ReadFile(file);
            if (fd == null)
                return null;
            // Wraps the file's bytes in a MemoryStream; the result is null when ReadFile finds
            // nothing.
            return new MemoryStream(fd.Content);
        }
        #endregion

        public void Dispose()
        {
            // The controller, which comes from the paper resolver, is disposed before that
            // resolver; all three properties keep their references afterwards.
            PaperController?.Dispose();
            PaperPackageResolver?.Dispose();
            CommonAudioPackageResolver?.Dispose();
        }
    }
}

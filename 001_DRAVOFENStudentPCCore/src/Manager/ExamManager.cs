/*
 * Keeps the single open task and builds it from a test, exam, practice or homework entry. Each
 * InitCurrentTask overload disposes the previous task through ExitTask, fills a new TaskInfo with
 * names, type and local package paths, then ResolvePaperContent attaches the resolver that matches
 * the paper type. File reads, completion rates and paper groups all go through that resolver
 * afterwards. The practice and continue methods must run after a task is opened, since they set
 * the log ID on CurrentTaskInfo, and setting a log can rebuild the resolvers.
 */
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Exam;
using DRAVOFEN.Student.PC.Core.PaperResolve.V2;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class ExamManager : SingletonClass<ExamManager>
    {
        /// <summary>
        /// Null until an InitCurrentTask overload runs and null again after ExitTask; the Try
        /// methods return false while it is null, but InternalGetFile and GetFileStream expect it
        /// to be set.
        /// </summary>
        public TaskInfo CurrentTaskInfo { get; private set; }

        #region 解析试卷
        /// <summary>
        /// Goes through TaskInfo.ReadFileStream, so paths under common\ can also come from the
        /// common-audio package; returns false with stream null when no task is open or the file is
        /// not found.
        /// </summary>
        public bool TryGetCurrentTaskFileStream(string fileName, out Stream stream)
        {
            stream = null;
            var task = CurrentTaskInfo;
            if (task == null)
            {
                return false;
            }
            stream = task.ReadFileStream(fileName);
            return stream != null;
        }

        public bool TryGetCurrentTaskFile(string fileName, out FileCache file)
        {
            file = null;
            var task = CurrentTaskInfo;
            if (task == null)
            {
                return false;
            }
            file = task.ReadFile(fileName);
            return file != null;
        }

        /// <summary>
        /// Reads only the paper package, with no common-audio fallback, and throws
        /// DravofenException instead of returning null; a task must already be open.
        /// </summary>
        internal FileCache InternalGetFile(string path)
        {
            var f = CurrentTaskInfo.PaperPackageResolver.ReadFile(path);
            if (f == null)
                throw new DravofenException("文件不存在");

            return f;
        }

        /// <summary>
        /// An item with a non-empty ID opens as an exam, and one with Guid.Empty opens as a test.
        /// Paths stay unset when TaskManager has no local package, and the common-audio path is
        /// looked up by area only for 公用音频题试卷 papers.
        /// </summary>
        public TaskInfo InitCurrentTask(UserTaskLogItem item)
        {
            if (item == null)
                return null;
            // The task replaced is disposed, which ends its paper's answer loop.
            ExitTask();
            CurrentTaskInfo = new TaskInfo()
            {
                Name = item.Title,
                ID = item.ID,
                CoverItem = item,
                TaskType = item.ID != Guid.Empty ? TaskType.Exam : TaskType.Test,
                PaperType = item.Type,
                SubjectPaperId = item.SubjectPaperId,
                PaperInfo = new PaperFileInfo(),
            };
            var paperFile = string.Empty;
            if (TaskManager.Instance.TryGetPackage(item.PaperID, out paperFile))
                CurrentTaskInfo.PaperInfo.PaperPath = paperFile;
            if (item.Type == PaperType.公用音频题试卷)
            {
                string commonFile = string.Empty;
                if (TaskManager.Instance.TryGetCommonAudio(item.AreaID, out commonFile))
                    CurrentTaskInfo.PaperInfo.CommonAudioPath = commonFile;
            }
            // Builds the resolvers now, so the returned task can read files straight away.
            ResolvePaperContent();

            return CurrentTaskInfo;
        }

        /// <summary>
        /// 打开作业：作业内容包按内容ID保存，公共音频包的位置记录在本地内容表中
        /// </summary>
        public TaskInfo InitCurrentTask(HWDetailsVo vo)
        {
            if (vo == null)
                return null;
            ExitTask();
            // A missing HWContent gives Guid.Empty as the content ID used for the package and
            // paper lookups below.
            var contentId = vo.HWContent == null ? Guid.Empty : vo.HWContent.ContentId;
            // CoverItem is built from the homework, so ResolvePaperContent, which picks the
            // resolver from CoverItem.Type, works the same way as for exam items. Id holds the
            // homework ID, while ID keeps its default Guid.Empty.
            CurrentTaskInfo = new TaskInfo()
            {
                Name = vo.Name,
                Id = vo.Id,
                TaskVo = vo,
                CoverItem = new UserTaskLogItem { Title = vo.Name, PaperName = vo.Name, PaperID = contentId, Type = vo.Type },
                TaskType = TaskType.Homework,
                PaperType = vo.Type,
                PaperInfo = new PaperFileInfo(),
            };
            var paperFile = string.Empty;
            if (TaskManager.Instance.TryGetPackage(contentId, out paperFile))
                CurrentTaskInfo.PaperInfo.PaperPath = paperFile;
            // The stored common path is relative and is joined to Setting.AppDataDir; an empty one
            // leaves CommonAudioPath unset.
            var commonPath = PaperManager.Instance.GetPaperFile(contentId).CommonPath;
            if (!string.IsNullOrEmpty(commonPath))
                CurrentTaskInfo.PaperInfo.CommonAudioPath = Path.Combine(Setting.AppDataDir, commonPath);
            ResolvePaperContent();

            return CurrentTaskInfo;
        }

        /// <summary>
        /// 打开自主练习；有历史作答时以其日志为当前日志
        /// </summary>
        public TaskInfo InitCurrentPractice(UserTaskLogItem item)
        {
            var task = InitCurrentTask(item);
            // The history log replaces the current log only when the item carries one, and
            // SetCurLogId may rebuild the resolvers for 公用音频题试卷 and 段型试卷 papers.
            if (task != null && item.HistoryTaskLogID != Guid.Empty)
                task.SetCurLogId(item.HistoryTaskLogID);
            return task;
        }

        /// <summary>
        /// 开始自主练习，返回新的任务日志ID（失败时为 Guid.Empty）
        /// </summary>
        public Guid StartPratice(UserTaskLogItem item)
        {
            // A null item makes InitCurrentPractice return null, so no log is started.
            if (InitCurrentPractice(item) == null)
                return Guid.Empty;

            PracticeContentResponse resp;
            // Word and Text practices ask the server for a new log and record it on the task;
            // every other paper type is started by TaskManager.StartTask, and its result is
            // returned as is.
            switch (item.Type)
            {
                case PaperType.Word:
                    resp = Expansion.Do(new PracticeWord { UnitID = item.UnitId, PartID = item.PartId });
                    break;
                case PaperType.Text:
                    resp = Expansion.Do(new PracticeText { ID = item.PaperID });
                    break;
                default:
                    return TaskManager.Instance.StartTask();
            }
            // A missing response or an empty TaskLogID means no log was created, and the task
            // keeps its earlier log ID.
            if (resp == null || resp.TaskLogID == Guid.Empty)
                return Guid.Empty;
            CurrentTaskInfo.SetCurLogId(resp.TaskLogID);
            return resp.TaskLogID;
        }

        /// <summary>
        /// 继续作业：继续最近一次未结束的作答，返回其日志ID（没有可继续的作答时为 Guid.Empty）
        /// </summary>
        public Guid Continue(HWDetailsVo vo)
        {
            // The log to continue is the last one in the server list whose EndTime is still 0.
            // Example: logs ending at 0, 500 and 0 continue the third; with no logs, or none open,
            // nothing is continued.
            var logs = TaskManager.Instance.ViewTask(vo.Id)?.Logs;
            var open = logs?.LastOrDefault(p => p.EndTime == 0);
            if (open == null)
                return Guid.Empty;
            // The log ID is passed to HomeWorkManager as a string, and the returned log supplies
            // the result; a null reply gives Guid.Empty.
            var log = HomeWorkManager.Instance.Continue(vo.Id, open.LogID.ToString());
            return log == null ? Guid.Empty : log.LogId;
        }

        /// <summary>
        /// 继续当前练习的作答
        /// </summary>
        public Guid Continue(Guid logId)
        {
            // Only records the ID on the open task; no server call is made here.
            if (logId == Guid.Empty || CurrentTaskInfo == null)
                return Guid.Empty;
            CurrentTaskInfo.SetCurLogId(logId);
            return logId;
        }

        /// <summary>
        /// 清除日志在本地保存的作答
        /// </summary>
        public void ClearAnswers(Guid logId)
        {
            HwAnswerResolver.Instance.ClearAnswers(logId);
        }

        /// <summary>
        /// 当前试卷的完成情况
        /// </summary>
        public CompleteRate GetRate()
        {
            // Counts answered question items. With 10 items and 3 answered the rate is Ing, and
            // with all 10 answered it is Complete. An empty paper, or one with no answers, gives
            // None.
            var controller = CurrentTaskInfo?.PaperController;
            if (controller == null)
                return CompleteRate.None;
            var items = controller.QuestionItems.ToList();
            var answered = items.Count(p => controller.IsAsnwered(p.Id));
            if (answered == 0)
                return CompleteRate.None;
            return answered < items.Count ? CompleteRate.Ing : CompleteRate.Complete;
        }

        /// <summary>
        /// Rebuilds the resolvers for the current task; called again when a log is set, so the
        /// resolvers and paper controller it replaces are disposed first.
        /// </summary>
        public void ResolvePaperContent()
        {
            var task = CurrentTaskInfo;
            if (task == null || task.CoverItem == null)
            {
                return;
            }
            // Disposing first releases the old paper controller and resolvers before new ones
            // replace them on the same task.
            task.Dispose();
            // Word papers are matched on CoverItem.Type and text papers on task.PaperType; both
            // InitCurrentTask overloads fill these two values from the same item type.
            if (task.CoverItem.Type == PaperType.WORD试卷)
            {
                var resolver = WordPackageResolver.Create(task, string.Empty);
                resolver.Init();
                task.PaperPackageResolver = resolver;
            }
            else if (task.PaperType == PaperType.文本试卷)
            {
                var resolver = TextPackageResolver.Create(task, string.Empty);
                resolver.Init();
                task.PaperPackageResolver = resolver;
            }
            else
            {
                var resolver = PaperPackageResolverV2.Create(task, string.Empty);
                resolver.Init();
                task.PaperPackageResolver = resolver;

                // Only 公用音频题试卷 papers get a second resolver over CommonAudioPath, which
                // TaskInfo.ReadFile uses for paths under common\.
                if (task.CoverItem?.Type == PaperType.公用音频题试卷)
                {
                    var commonResolver = CommonAudioPackageResolver.Create(task.PaperInfo.CommonAudioPath, string.Empty);
                    commonResolver.Init();
                    task.CommonAudioPackageResolver = commonResolver;
                }
            }
        }

        public List<QuestionGroup> GetPaperGroups()
        {
            if (CurrentTaskInfo == null || CurrentTaskInfo.PaperPackageResolver == null)
                return null;
            // Only PaperPackageResolverV2 exposes question groups; with any other resolver the
            // cast fails and null is returned.
            var resolver = CurrentTaskInfo.PaperPackageResolver as PaperPackageResolverV2;
            return resolver?.Content.Groups;
        }

        public void ExitTask()
        {
            if (CurrentTaskInfo != null)
            {
                // Locks the task object itself and checks again inside the lock, then disposes the
                // task's controller and resolvers and clears the field.
                lock (CurrentTaskInfo)
                {
                    if (CurrentTaskInfo != null)
                    {
                        CurrentTaskInfo?.Dispose();
                        CurrentTaskInfo = null;
                    }
                }
            }
            
        }

        public Stream GetFileStream(DownloadFileParam param)
        {
            // Both cases read the recorded path out of the paper package through InternalGetFile,
            // so they throw when no task is open or the file is missing; any other file type
            // throws as well.
            switch (param.FileType)
            {
                case FileType.Paper:
                    return this.GetFileContent(CurrentTaskInfo.PaperInfo.PaperPath);
                case FileType.CommonAudio:
                    return this.GetFileContent(CurrentTaskInfo.PaperInfo.CommonAudioPath);
                default:
                    throw new Exception("不支持的枚举类型");
            }
        }

        public Stream GetFileContent(string path)
        {
            // Wraps the cached bytes in a MemoryStream; exceptions from InternalGetFile pass
            // through unchanged.
            return new MemoryStream(InternalGetFile(path).Content);
        }
        #endregion
    }
}

using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.PaperResolve.V2;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using System;
using System.Collections.Generic;
using System.IO;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// Singleton holding at most one open task; opening a new one replaces CurrentTaskInfo, so
    /// every reader goes through that property.
    /// </summary>
    public class ExamManager : SingletonClass<ExamManager>
    {
        public TaskInfo CurrentTaskInfo { get; private set; }

        #region 解析试卷
        public bool TryGetCurrentTaskFileStream(string fileName, out Stream stream)
        {
            stream = null;
            // Copied to a local so a concurrent ExitTask nulling the property cannot break the
            // check-then-use below.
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
        /// Unlike the Try methods, this throws when no task is open and throws when the file is
        /// absent, rather than returning null.
        /// </summary>
        internal FileCache InternalGetFile(string path)
        {
            var f = CurrentTaskInfo.PaperPackageResolver.ReadFile(path);
            if (f == null)
                throw new DravofenException("文件不存在");

            return f;
        }

        /// <summary>
        /// A null item leaves the current task untouched and returns null. An empty item ID marks
        /// the task as a test, any other ID as an exam.
        /// </summary>
        public TaskInfo InitCurrentTask(UserTaskLogItem item)
        {
            if (item == null)
                return null;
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
            // If the package lookup fails, PaperPath keeps its default and the resolver is still
            // created with it.
            if (TaskManager.Instance.TryGetPackage(item.PaperID, out paperFile))
                CurrentTaskInfo.PaperInfo.PaperPath = paperFile;
            // The shared audio path is looked up only for common-audio papers, keyed by the area
            // rather than the paper.
            if (item.Type == PaperType.公用音频题试卷)
            {
                string commonFile = string.Empty;
                if (TaskManager.Instance.TryGetCommonAudio(item.AreaID, out commonFile))
                    CurrentTaskInfo.PaperInfo.CommonAudioPath = commonFile;
            }
            ResolvePaperContent();

            return CurrentTaskInfo;
        }

        /// <summary>
        /// Rebuilds the resolvers for the current task; called again when a log is set, so it must
        /// tolerate running on a task whose resolvers already exist.
        /// </summary>
        public void ResolvePaperContent()
        {
            var task = CurrentTaskInfo;
            if (task == null || task.CoverItem == null)
            {
                return;
            }
            // Word papers are picked by the cover item's type, text papers by the task's own
            // PaperType; both come from the same item in InitCurrentTask.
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

                // Only the generic V2 branch ever gets a common audio resolver, so Word and text
                // papers have none.
                if (task.CoverItem?.Type == PaperType.公用音频题试卷)
                {
                    var commonResolver = CommonAudioPackageResolver.Create(task.PaperInfo.CommonAudioPath, string.Empty);
                    commonResolver.Init();
                    task.CommonAudioPackageResolver = commonResolver;
                }
            }
        }

        /// <summary>
        /// Returns null for Word and text papers, whose resolvers are not PaperPackageResolverV2.
        /// </summary>
        public List<QuestionGroup> GetPaperGroups()
        {
            if (CurrentTaskInfo == null || CurrentTaskInfo.PaperPackageResolver == null)
                return null;
            var resolver = CurrentTaskInfo.PaperPackageResolver as PaperPackageResolverV2;
            return resolver?.Content.Groups;
        }

        public void ExitTask()
        {
            if (CurrentTaskInfo != null)
            {
                // The second null check inside the lock stops two exiting threads from disposing
                // the same task twice.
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

        /// <summary>
        /// Any file type other than Paper or CommonAudio throws; both cases need an open task.
        /// </summary>
        public Stream GetFileStream(DownloadFileParam param)
        {
            string path = string.Empty;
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
            return new MemoryStream(InternalGetFile(path).Content);
        }
        #endregion
    }
}

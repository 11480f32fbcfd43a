/*
 * Provides the student client's task operations. Each server call builds a request object, sends
 * it through Expansion.Do and maps or casts the reply, and missing data becomes null, an empty
 * object or false depending on the method. Starting and ending a task also update ExamManager's
 * current task: StartTask reads CurrentTaskInfo and records the new log id on it, and EndTask
 * marks that log finished. Task packages and shared audio are files named by id plus ".tskp" under
 * the "packages" and "common" folders of Setting.AppDataDir. Saving a package also stores its
 * relative path and MD5 through TaskContentDao, and CleanAll deletes both folders.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.DataContract;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 任务管理
    /// </summary>
    public class TaskManager:SingletonClass<TaskManager>
    {
        /// <summary>
        /// Folder names under Setting.AppDataDir: a package for id X lives at packages/X.tskp, and
        /// shared audio for area X lives at common/X.tskp.
        /// </summary>
        private const string PACKAGES_RELATIVE_DIR = "packages";
        private const string Common_RELATIVE_DIR = "common";
        private const string PACKAGE_FILE_EXTENSION = ".tskp";

        /// <summary>
        /// 任务数据目录
        /// </summary>
        public string TaskDataDirectory { get; private set; }

        /// <summary>
        /// 清理数据
        /// </summary>
        public bool CleanAll()
        {
            //关闭所有考试相关窗口
            SingletonClass<ExamManager>.Instance.ExitTask();

            // Exam windows are closed first, before their files are deleted. Directory.Delete with
            // true also removes nested files, and a folder that does not exist is skipped.
            var commonDir = Path.Combine(Setting.AppDataDir, Common_RELATIVE_DIR);
            if (Directory.Exists(commonDir))
                Directory.Delete(commonDir, true);

            var packagesDir = GetPackageDir();
            if (Directory.Exists(packagesDir))
                Directory.Delete(packagesDir, true);
            // Reaches this line only when both deletes succeed, because a failed delete throws
            // instead of returning false.
            return true;
        }

        /// <summary>
        /// 获取任务的进入容器页面返回的数据
        /// </summary>
        /// <param name="taskLogID"></param>
        /// <returns></returns>
        public TaskLogPositionReponse GetTaskLogPosition(Guid taskLogID)
        {
            // An empty id gets an empty response object without any server call, and a null reply
            // is replaced the same way, so the method does not return null.
            if (taskLogID == Guid.Empty)
            {
                return new TaskLogPositionReponse();
            }

            var response = (TaskLogPositionReponse)Expansion.Do(new TaskLogPositionRequest() { TaskLogID = taskLogID });
            if (response == null)
            {
                response = new TaskLogPositionReponse();
            }
            return response;
        }

        /// <summary>
        /// 获取所有考试列表(分页)
        /// </summary>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">页面下标</param>
        /// <param name="total">总数</param>
        /// <returns></returns>
        public UserTaskLogItem[] GetAllTask(int pageSize, int pageIndex, out int total)
        {
            var request = new TaskListRequest { PageIndex = pageIndex, PageSize = pageSize };
            total = 0;
            var response = Expansion.Do<TaskListResponse>(request);
            // A total of zero gives null rather than an empty array, with total left at 0, so
            // callers must check for null before reading items.
            if (
                response == null
                || response.Data == null
                || response.Data.TotalCount == 0
                )
                return null;

            total = response.Data.TotalCount;

            return response.Data.Items;
        }

        /// <summary>
        /// 获取需要做的任务
        /// </summary>
        /// <returns></returns>
        public UserTaskLogItem[] NeedCompleteTask()
        {

            // A reply without the list gives null, and an empty list gives an empty array. Each
            // server item is copied field by field, with Name becoming PaperName.
            var response = Expansion.Do(new WaitTaskListRequest());
            if (response == null || response.Data == null || response.Data.taskListResponse == null)
            {
                return null;
            }
            var taskLogItems = new List<UserTaskLogItem>();
            foreach (var item in response.Data.taskListResponse)
            {
                var task = new UserTaskLogItem();
                task.ID = item.ID;
                task.AreaID = item.AreaID;
                task.ChargeType = item.ChargeType;
                task.InvalidTime = item.InvalidTime;
                task.IsChargePaper = item.IsChargePaper;
                task.PaperID = item.PaperID;
                task.Title = item.Title;
                task.Type = item.Type;
                task.PaperName = item.Name;
                task.Action = item.Action;
                // Log is attached only when the server sent one, and only LogID and EndTime are
                // kept from it.
                if (item.Log != null)
                {
                    task.Log = new TaskLogModelItem()
                    {
                        LogID = item.Log.LogID,
                        EndTime = item.Log.EndTime
                    };
                }
                taskLogItems.Add(task);

            }
            return taskLogItems.ToArray();
        }

        /// <summary>
        /// 开始考试
        /// </summary>
        /// <returns></returns>
        public Guid StartTask()
        {
            // Stays Guid.Empty when the server call fails or returns no data, and in that case no
            // log id is set on the current task.
            var logId = Guid.Empty;

            var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            
            // Assigned tasks are started on the server. Anything else must carry a SubjectPaperId
            // and is started as practice through PracticeManager, otherwise it throws.
            if (taskInfo.TaskType == TaskType.Task)
            {
                var request = new StartTaskRequest()
                {
                    TaskId = SingletonClass<ExamManager>.Instance.CurrentTaskInfo.ID,
                };

                // Only a Radio paper sets ModelType; any other paper type leaves the request's
                // default.
                if(taskInfo.CoverItem.Type == PaperType.Radio)
                {
                    request.ModelType = TaskModelType.Radio;
                }
                

                var response = Expansion.Do(request);
                if (response != null && response.Data != null)
                    logId = response.Data.TaskLogID;
            }
            else
            {
                
                if (taskInfo.SubjectPaperId != Guid.Empty)
                {
                    logId = SingletonClass<PracticeManager>.Instance.StartPractiseSubject(
                            taskInfo.SubjectPaperId, taskInfo.CoverItem.PaperID);
                }
                else
                {
                    throw new CustomException("电脑端暂不支持自主练习");
                }
            }
            // Records the new log id on the current task, so that EndTask can later finish the
            // same log.
            if (logId != Guid.Empty)
                SingletonClass<ExamManager>.Instance.CurrentTaskInfo.SetCurLogId(logId);

            return logId;
        }

        /// <summary>
        /// 结束考试
        /// </summary>
        /// <param name="taskLogID"></param>
        /// <returns></returns>
        public bool EndTask(Guid taskLogID, DateTime endTime, long duration)
        {
            // An empty log id throws before any request is sent.
            if (taskLogID == Guid.Empty)
            {
                throw new ParamIsEmptyException("记录不见了");
            }
            // EndTime is sent as Unix seconds through TimeUntils, and Duration is passed
            // unchanged.
            var response = Expansion.Do(new EndTaskRequest() { TaskLogID = taskLogID, EndTime = TimeUntils.UnixTimeStampBySeconds(endTime), Duration = duration });
            // Expansion.Do always returns a response, so only HasError is checked.
            var result = !response.HasError;
            // Only a successful end marks the current task's log finished. After a failed end the
            // log stays open, so the call can be repeated.
            if (result)
            {
                SingletonClass<ExamManager>.Instance.CurrentTaskInfo.FinishCurLog();
            }
            return result;
        }

        /// <summary>
        /// 提交题目
        /// </summary>
        /// <param name="ans"></param>
        public void SubjectTopic(Answer ans)
        {
            // A null answer is ignored and no request is sent.
            if (ans == null) return;
            var request = new SubjectRequest {LogID = ans.LogId};
            // QuestType.Value throws InvalidOperationException when QuestType is null. The client
            // question type is converted to the server's code here.
            var item = new SubjectRequest.SubmitExamItem
            { 
                TopicID = ans.Id,
                Total = ans.Score,
                Type = DRAVOFENExtend.ToServerQuestionType(ans.QuestType.Value),
                TopicNO=ans.No
            };
            // Choice and judge answers are sent as UTF-8 text, while written answers and
            // recordings are sent as Base64 of the raw content stream.
            switch (ans.QuestType)
            {
                case QuestionType.SimpleChoice:
                case QuestionType.MultipleChoice:
                case QuestionType.Judge:
                case QuestionType.JudgeChoice:
                    // A null Content leaves UserAnswer unset. Disposing the reader also closes the
                    // Content stream, so it cannot be read a second time.
                    if (ans.Content != null)
                        using (var sr = new StreamReader(ans.Content, Encoding.UTF8))
                            item.UserAnswer = sr.ReadToEnd();

                    break;
                case QuestionType.FillBlank:
                case QuestionType.ShortAnswer:
                case QuestionType.Reading:
                case QuestionType.转述信息:
                case QuestionType.听后回答:
                    if (ans.Content != null)
                        item.UserAnswer = ans.Content.GetBase64String();
                    break;
                default:
                    // Any other question type throws before anything is sent.
                    throw new ArgumentOutOfRangeException("不支持的枚举类型");
            }
            // Each call submits exactly one item.
            request.Items = new[] { item };

            // A refused answer throws, so the submit queue keeps it and tries it again.
            var response = Expansion.Do(request);
            if (response.HasError)
                throw new CommonDravofenException(response.Error != null ? response.Error.ErrorMessage : response.Exception.Message);
        }

        /// <summary>
        /// 上交任务
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public bool HandOver(Guid taskId, out string msg)
        {
            // Success means Data.Code equals 200. A missing reply or data, or any other code,
            // returns false, with msg taken from the error or left empty.
            msg = "";
            var result = Expansion.Do(new HandRequest { TaskId = taskId });
            if (result != null && result.Data != null)
            {
                if (result.Data.Code.Equals(200))
                {

                    return true;
                }
            }
            // The message is read from Error when the response carries one.
            msg = result?.Error?.ErrorMessage ?? msg;
            return false;
        }

        /// <summary>
        /// 查看历史记录(一个Log只能查看一次)
        /// </summary>
        /// <param name="taskLogID"></param>
        /// <param name="TopicID"></param>
        /// <returns></returns>
        public AnswerItem[] ViewTaskLog(Guid taskLogID, out Guid TopicID)
        {
            // TopicID ends up as the id of the last topic in the last group that has topics. For
            // groups A(t1, t2), B(no topics) and C(t3) it is t3, and it stays empty when no topic
            // is found.
            TopicID = Guid.Empty;
            if (taskLogID == Guid.Empty) return null;
            var result = Expansion.Do(new TaskUserViewRequest { TaskLogID = taskLogID });
            if (result == null || result.Data == null) return null;
            var resp = result.Data;
            var answerItem = new List<AnswerItem>();
            foreach (var group in resp.Groups)
            {
                // Null groups and groups whose topic list is null are skipped.
                if (group == null || group.Topics == null) continue;
                foreach (var topic in group.Topics)
                {
                    // The names cross over: the answer's Score takes the topic's Total, and its
                    // UserScore takes the topic's Score.
                    var ansItem = new AnswerItem()
                        {
                            UniqueID = topic.TopicID,
                            Score = topic.Total,
                            UserAnswer = topic.UserAnswer,
                            UserScore = topic.Score
                        };
                    TopicID = topic.TopicID;
                    answerItem.Add(ansItem);
                }
            }
            return answerItem.ToArray();
        }

        /// <summary>
        /// 获取任务需要的数据和mf3音频
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public TaskViewResponse ViewTask(Guid taskID)
        {
            // Converts the Guid to its default lowercase hyphenated text before using the string
            // overload.
            return ViewTask(taskID.ToString());
        }

        /// <summary>
        /// 获取作业的提交记录（作业ID）
        /// </summary>
        public TaskViewResponse ViewTask(string taskID)
        {
            // A direct cast: a null reply passes through as null, and a reply of another type
            // throws InvalidCastException.
            return (TaskViewResponse)Expansion.Do(new TaskViewRequest { TaskId = taskID });
        }

        /// <summary>
        /// 获取自主练习的数据和mf3音频
        /// </summary>
        /// <param name="subjectPaperID"></param>
        /// <returns></returns>
        public TaskViewResponse ViewSubjectTask(Guid subjectPaperID)
        {
            return (TaskViewResponse)Expansion.Do(new TaskSubjectViewRequest()
            {
                TaskId = subjectPaperID
            });
        }

        /// <summary>
        /// 根据任务日志ID获取用户任务的题目详情
        /// </summary>
        /// <param name="taskLogId"></param>
        /// <returns></returns>
        public TaskUserViewResponse ViewUserTask(System.Guid taskLogId)
        {
            return (TaskUserViewResponse)Expansion.Do(new TaskUserViewRequest()
            {
                TaskLogID = taskLogId
            });
        }

        /// <summary>
        /// 获取解析的数据
        /// </summary>
        /// <param name="taskLogId"></param>
        /// <returns></returns>
        public ResponseParAuth GetParsingAuth(Guid taskLogId)
        {
            // An empty log id throws before any request is sent.
            if (taskLogId == Guid.Empty)
                throw new ParamIsEmptyException();

            return (ResponseParAuth)Expansion.Do(new ParsingAuthRequest()
            {
                TaskLogId = taskLogId
            });
        }

        /// <summary>
        /// 校验解析的数据
        /// </summary>
        /// <param name="taskId"></param>
        /// <returns></returns>
        public ResponseParAuth ValiDataAuth(Guid taskId)
        {
            if (taskId == Guid.Empty)
                throw new ParamIsEmptyException();

            // After the Guid check, the id is passed as hyphenated text, and the string overload
            // checks it again for null or empty.
            return ValiDataAuth(taskId.ToString());
        }

        /// <summary>
        /// 校验重新作答权限（作业ID）
        /// </summary>
        public ResponseParAuth ValiDataAuth(string taskId)
        {
            if (string.IsNullOrEmpty(taskId))
                throw new ParamIsEmptyException();

            return (ResponseParAuth)Expansion.Do(new ValiDataAuthRequest()
            {
                TaskId = taskId
            });
        }

        /// <summary>
        /// 校验题目(返回题目解析音频地址及文本格式保存路径)
        /// </summary>
        /// <param name="logId"></param>
        /// <param name="topicId"></param>
        /// <param name="type">1-题目文本,2-题目解析音频,3-题目解析文本</param>
        /// <returns></returns>
        public TopicResponse CheckTopic(Guid logId, Guid topicId, TopicContentType type)
        {
            // An empty log id or topic id returns null without a server call.
            if (logId == Guid.Empty || topicId == Guid.Empty)
                return null;

            return (TopicResponse)Expansion.Do(new CheckTopicRequest()
            {
                LogID = logId,
                UniqueID = topicId,
                Type = type
            });
        }

        /// <summary>
        /// 获取作业关联图书的激活状态
        /// </summary>
        public TaskBookResponse GetTaskBook(string taskId)
        {
            return (TaskBookResponse)Expansion.Do(new TaskBookRequest { TaskId = taskId });
        }

        /// <summary>
        /// 用激活码激活图书
        /// </summary>
        public bool ActivateBooks(Guid bookId, string activationCode)
        {
            var resp = (ActivateBooksResponse)Expansion.Do(new ActivateBooksRequest { BookId = bookId, ActivationCode = activationCode });
            // A null reply and a reply whose IsActivateSuccess is false both give false.
            return resp != null && resp.IsActivateSuccess;
        }

        /// <summary>
        /// 获取试卷作答分析
        /// </summary>
        public PaperAnalysisResponse PaperAnalysis(Guid taskLogId)
        {
            return (PaperAnalysisResponse)Expansion.Do(new PaperAnalysisRequest { TaskLogID = taskLogId });
        }

        /// <summary>
        /// 获取朗读作答分析
        /// </summary>
        public ReadAnalysisResponse ReadAnalysis(Guid logId)
        {
            var resp = (ReadAnalysisResponse)Expansion.Do(new ReadAnalysisRequest { LogId = logId });
            // LogId is not part of the reply, so it is filled from the request.
            if (resp != null)
                resp.LogId = logId;
            return resp;
        }

        /// <summary>
        /// 查看音标（发音讲解、图片与音频）
        /// </summary>
        public Model.HWItem.ReadSymbol ViewSymbol(string key)
        {
            return (Model.HWItem.ReadSymbol)Expansion.Do(new ViewSymbolRequest { Key = key });
        }

        /// <summary>
        /// 查询字母发音评分结果
        /// </summary>
        public CheckAlphaResultResponse CheckAlphaResult(string id)
        {
            return (CheckAlphaResultResponse)Expansion.Do(new CheckAlphaResultRequest { Id = id });
        }

        /// <summary>
        /// 查询跟读评分结果
        /// </summary>
        public CheckWordResultResponse CheckReadResult(string id, ShowResultType pronType)
        {
            return (CheckWordResultResponse)Expansion.Do(new CheckReadResultRequest { Id = id, PronType = pronType });
        }

        /// <summary>
        /// 获取记录日志
        /// </summary>
        /// <param name="logId"></param>
        /// <returns></returns>
        public TaskLogInfoItem[] GetTaskLogInfos(Guid logId)
        {
            // An empty id returns null without a server call.
            if (logId == Guid.Empty)
                return null;

            var req = new TaskLogInfoListRequest();
            req.TaskLogID = logId;
            // The null-conditional access turns a null reply into a null result instead of an
            // exception.
            return ((TaskLogInfoListResponse)Expansion.Do(req))?.Data;
        }

        public bool TryGetCommonAudio(Guid areaID, out string filePath)
        {
            // Looks only on disk, at common/<areaID>.tskp, which is the same name SaveCommonAudio
            // writes. On a miss, filePath is empty.
            var path = Path.Combine(Setting.AppDataDir, Common_RELATIVE_DIR, areaID + PACKAGE_FILE_EXTENSION);
            if (File.Exists(path))
            {
                filePath = path;
                return true;
            }

            filePath = string.Empty;
            return false;
        }

        public string SaveCommonAudio(string filePath, Guid areaID)
        {
            var id = areaID.ToString();
            var packageDir = GetCommonPackageDir();
            var physicalPath = BuildCommonPackagePath(id);
            GetCommonPackageRelativePath(id);


            if (!Directory.Exists(packageDir))
                Directory.CreateDirectory(packageDir);

            // Any existing file is deleted first, because File.Move will not overwrite a
            // destination. The source is moved, so it no longer exists at filePath afterwards.
            if (File.Exists(physicalPath))
                File.Delete(physicalPath);

            File.Move(filePath, physicalPath);

            return physicalPath;
        }

        public string GetCommonPackageDir()
        {
            return Path.Combine(Setting.AppDataDir, Common_RELATIVE_DIR);
        }

        public string GetCommonPackageRelativePath(string id)
        {
            return Path.Combine(Common_RELATIVE_DIR, id + PACKAGE_FILE_EXTENSION);
        }

        private string BuildCommonPackagePath(string id)
        {
            return Path.Combine(Setting.AppDataDir, GetCommonPackageRelativePath(id));
        }

        /// <summary>
        /// 尝试获取试卷包，优先获取本地包
        /// </summary>
        /// <param name="paperId"></param>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool TryGetPackage(Guid paperId, out string filePath)
        {
           // A package stored at packages/<paperId>.tskp is used first. Otherwise the path
           // recorded by PaperManager is tried relative to Setting.AppDataDir, and that file must
           // still exist.
           var path = Path.Combine(Setting.AppDataDir, PACKAGES_RELATIVE_DIR, paperId + PACKAGE_FILE_EXTENSION);
           if (File.Exists(path))
           {
               filePath = path;
               return true;
           }
               
            filePath = string.Empty;
            var po = PaperManager.Instance.GetPaperFile(paperId);
            // An empty recorded Path means no package is stored for this paper.
            if (string.IsNullOrEmpty(po.Path))
                return false;
            filePath = Path.Combine(Setting.AppDataDir, po.Path);
            if (!File.Exists(filePath))
            {
                filePath = string.Empty;
                return false;
            }

            return true;
        }

        public TaskContentPo SavePackage(string filePath, TaskContentPo task)
        {
            string physicalPath;
            string relativePath;
            // Moves the downloaded file to packages/<ContentID>.tskp. Exceptions are caught inside
            // TrySavePackage and come back as false.
            bool succeed = TrySavePackage(filePath, task.ContentID.ToString(), out physicalPath, out relativePath, true);
            // physicalPath is set only when the save succeeds, so this condition holds exactly
            // when the save failed, and every failure throws here.
            if (string.IsNullOrEmpty(physicalPath) && !succeed)
                throw new CommonDravofenException("试卷包文件保存失败");

            task.Path = relativePath;
            string md5;
            // The MD5 is computed from the moved file in its new place. The record, with its
            // relative path and hash, is then saved by TaskContentDao, and the same task object is
            // returned.
            using (var stream = File.OpenRead(physicalPath))
            {
                md5 = stream.GetMd5HashFromStream();
            }
            task.MD5 = md5;
            TaskContentDao.Instance.SavePaper(task);
            return task;
        }

        /// <summary>
        /// Turns any exception from the inner SavePackage into false, with both paths left empty.
        /// </summary>
        private bool TrySavePackage(string sourceFilePath, string taskId, out string physicalPath, out string relativePath, bool isMove = false)
        {
            relativePath = string.Empty;
            physicalPath = string.Empty;

            try
            {
                physicalPath = SavePackage(sourceFilePath, taskId, out relativePath, isMove);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 保存包到文件夹,如果文件已存则覆盖之前的
        /// </summary>
        /// <param name="sourceFilePath"></param>
        /// <param name="taskId"></param>
        /// <param name="isMove">true则移动源文件到包目录，否则复制源文件到包目录</param>
        /// <returns></returns>
        private string SavePackage(string sourceFilePath, string taskId,out string relativePath, bool isMove = false)
        {
            var packageDir = GetPackageDir();
            var physicalPath = BuildPackagePath(taskId);
            relativePath = GetPackageRelativePath(taskId);

            if (!Directory.Exists(packageDir))
                Directory.CreateDirectory(packageDir);

            // Move deletes an old package first, because File.Move will not overwrite. Copy passes
            // true to overwrite, so both modes replace an earlier package.
            if (isMove)
            {
                if (File.Exists(physicalPath))
                    File.Delete(physicalPath);

                File.Move(sourceFilePath, physicalPath);
            }
            else
            {
                File.Copy(sourceFilePath, physicalPath, true);
            }

            return physicalPath;
        }

        public string GetPackageDir()
        {
            return Path.Combine(Setting.AppDataDir, PACKAGES_RELATIVE_DIR);
        }

        public string GetPackageRelativePath(string id)
        {
            // The relative form is stored in TaskContentPo.Path, and TryGetPackage joins it back
            // onto AppDataDir.
            return Path.Combine(PACKAGES_RELATIVE_DIR, id + PACKAGE_FILE_EXTENSION);
        }

        private string BuildPackagePath(string id)
        {
            return Path.Combine(Setting.AppDataDir, GetPackageRelativePath(id));
        }
    }
}

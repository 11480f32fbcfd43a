/*
 * Finds, downloads and caches the resources a student task needs, then opens the right view.
 * CheckResource and TryDown check the local package files; when a file is missing, DownFile shows
 * a modal Download dialog and the resulting paths are saved on the paper's TaskContentPo record.
 * InitTask and InitTaskResult run that check before ExamManager.InitCurrentTask and before any
 * view is shown, and ReDownFile forces a fresh download of the current task's package and then
 * resolves the paper again. InitTaskData fetches analysis results on a worker task and posts the
 * result views back through App.PostContext, with ViewAnalysis deciding whether the analysis may
 * be shown at all. The shared state is the packages folder under Setting.AppDataDir and
 * ExamManager's current task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Student.PC.UI.UserCenter;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Common
{
    public class TaskHelper
    {
        /// <summary>
        /// Subfolder under Setting.AppDataDir that holds the cached symbols and read-source files
        /// used by TryGetReadFile and TryGetDownFile.
        /// </summary>
        private static string pckRoot = "packages";

        /// <summary>
        /// Returns true once every package the task needs is on disk, and false at the first
        /// download that fails. A null task throws, and Chinese tasks need no package at all.
        /// </summary>
        public static bool CheckResource(UserTaskLogItem CurTask)
        {
            if (CurTask == null)
            {
                throw new InstanceNotExistsException("作业无效");
            }
            if (CurTask.Type == PaperType.Chinese)
            {
                return true;
            }
            // A single entity serves both checks: the first pass fetches the task package keyed by
            // PaperID, and only FileType is changed for the second pass.
            AttachmentEntity entity = new AttachmentEntity()
            {
                Id = CurTask.PaperID,
                AreaId = CurTask.AreaID,
                Type = CurTask.Type,
                SubjectPaperId = CurTask.SubjectPaperId,
                FileType = FileType.Package,
            };
            if (!TryDown(entity))
            {
                return false;
            }
            // Paper tasks also need the common package. TryDown keys that package by AreaId, so an
            // empty AreaId counts as success without any download.
            if (entity.Type == PaperType.Paper)
            {
                entity.FileType = FileType.CommonPackage;
                if (!TryDown(entity)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// 初始化作业信息(查看、答题)
        /// </summary>
        public static void InitTask(UserTaskLogItem curTask)
        {
            // A missing PaperID is rejected here, before any download is tried.
            if (curTask == null || curTask.PaperID == Guid.Empty)
            {
                throw new CustomException("试卷异常，请联系客服！");
            }
            // If a resource is missing or fails to download, the method returns without setting
            // the current task and without opening a view.
            if (CheckResource(curTask))
            {
                SingletonClass<ExamManager>.Instance.InitCurrentTask(curTask);
                // A non-empty TaskLogID opens frmTaskView, and an empty one opens the paper
                // outline view. Both run after InitCurrentTask, so each view can read the current
                // task.
                if (curTask.TaskLogID != System.Guid.Empty)
                {
                    App.ShowView<frmTaskView>(v => { v.Init(null); });
                }
                else
                {
                    App.ShowView<PaperOutlineView>(v => { v.InitPaperResolver(); });
                }
            }
        }

        /// <summary>
        /// 初始化作业结果(查看试卷或解析)
        /// </summary>
        public static TaskUserViewResponse InitTaskResult(UserTaskLogItem CurTask, Guid logId)
        {
            // Returns null when the task is null, when a resource is missing or when the server
            // gives nothing. The current task is set only when the response has Topics, so a
            // response with null Topics leaves ExamManager unchanged.
            TaskUserViewResponse response = null;
            if (CurTask == null) return response;
            if (!CheckResource(CurTask)) return response;

            response = SingletonClass<TaskManager>.Instance.ViewUserTask(logId);
            if (response != null && response.Topics != null)
            {
                SingletonClass<ExamManager>.Instance.InitCurrentTask(CurTask);
            }
            return response;
        }

        /// <summary>
        /// On OK it starts a re-download based on the text of msg. Any other answer opens the user
        /// center by calling the button's click handler directly. The dialog result is returned
        /// either way, and a failed re-download throws out of this method.
        /// </summary>
        public static DialogResult AudioFail(String msg)
        {
            DialogResult result = ConfirmDialog.Show(msg + "，是否重新下载?" + "\n" + "或前往个人中心清空缓存后再试！", 425, 284);
            if (result == DialogResult.OK)
            {
                ReDownFile(msg);
                return result;
            }
            App.MainForm.sbUserCenter_Click(App.MainForm.sbUserCenter, null);
            return result;
        }

        /// <summary>
        /// 重新下载
        /// </summary>
        /// <param name="errMsg"></param>
        public static void ReDownFile(string errMsg)
        {
            // Works only on ExamManager's current task. It returns quietly when there is no
            // current task or the task has no content.
            TaskInfo task = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (task == null) { return; }
            UserTaskLogItem item = task.Content;
            if (item == null) { return; }
            FileType fileType = FileType.CommonPackage;
            // The package kind comes from the message text. Any message that contains "common" in
            // any case, for example "Common audio missing", selects CommonPackage, and every other
            // message selects Package.
            if (errMsg.ToLower().Contains("common"))
            {
                fileType = FileType.CommonPackage;
            }
            else
            {
                fileType = FileType.Package;
            }
            if (fileType == FileType.CommonPackage)//公共资源包
            {
                // IsCover is set so that TryDown passes it to GetLocalFilePath. The common package
                // request always sends Type Paper, whatever the task's own type is.
                if (!TryDown(new AttachmentEntity()
                {
                    Id = item.PaperID,
                    AreaId = item.AreaID,
                    Type = PaperType.Paper,
                    FileType = FileType.CommonPackage,
                    IsCover = true
                })) { throw new Exception("没下载成功"); }
            }
            else if (fileType == FileType.Package)//作业资源包
            {
                // A failed download throws a plain Exception, so ResolvePaperContent below runs
                // only after a successful download.
                if (!TryDown(new AttachmentEntity()
                {
                    Id = item.PaperID,
                    Type = item.Type,
                    FileType = FileType.Package,
                    SubjectPaperId = item.SubjectPaperId,
                    IsCover = true
                })) { throw new Exception("没下载成功"); }
            }
            //重新解析。
            SingletonClass<ExamManager>.Instance.ResolvePaperContent();
        }
        /// <summary>
        /// 尝试获取资源文件
        /// ReadContent 必须是配音的情况。
        /// </summary>
        /// <param name="contents"></param>
        /// <returns></returns>
        public static Dictionary<Guid, string> TryGetReadFile(ReadContent[] contents)
        {
            // Returns null for null or empty input. Otherwise it returns a map from each
            // ReadContent Id to a local audio file in packages/read-source.
            if (contents == null || contents.Length < 1) { return null; }
            Dictionary<Guid, string> keyPath = new Dictionary<Guid, string>();
            string dirPath = Path.Combine(Setting.AppDataDir, pckRoot, "read-source");
            // The folder is created first so that both the existence checks and the download
            // target have a place to point to.
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            List<RemoteFileInfo> infos = new List<RemoteFileInfo>();
            // Cached files are named by the file name in the URL, so contents whose URLs end in
            // the same name share one file. Files already present are mapped at once, and missing
            // ones are queued with their Id as the key.
            foreach (var item in contents)
            {
                string filename = GetFileName(item.AudioPath);
                string tmpPath = Path.Combine(dirPath, filename);
                if (!File.Exists(tmpPath))
                {
                    infos.Add(new RemoteFileInfo()
                    {
                        Key = item.Id.ToString(),
                        Name = filename,
                        Url = item.AudioPath,
                    });
                    continue;
                }
                else
                {
                    keyPath[item.Id] = tmpPath;
                }
            }
            // When every file is cached, no download dialog is shown.
            if (infos.Count == 0)
            {
                return keyPath;
            }
            // The multi-file dialog is modal. After it closes, only files that now exist are
            // mapped, so failed downloads are simply absent from the result and callers must check
            // each key.
            MultiTaskDownload download = new MultiTaskDownload();
            download.TargetPath = dirPath;
            download.RemoteFileInfos = infos.ToArray();
            download.ShowDialog();
            foreach (var item in infos)
            {
                // The Id travels through the download as a string, so it is parsed back here; a
                // key that fails to parse is skipped.
                Guid key = MIVOTOUtils.TryParse(item.Key, Guid.Empty);
                if (key == Guid.Empty) { continue; }//id转换不成功，放弃。
                string tmpPath = Path.Combine(dirPath, item.Name);
                if (File.Exists(tmpPath))
                {
                    keyPath[key] = tmpPath;
                }
            }
            return keyPath;
        }

        /// <summary>
        /// Cuts the query string off, then takes the last path segment: "a/b.mp3?x=1" gives
        /// "b.mp3". Null or empty input gives an empty string, and a URL that starts with '?' is
        /// kept whole, because index must be above 0.
        /// </summary>
        public static string GetFileName(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            int index = url.IndexOf('?');
            return Path.GetFileName(index > 0 ? url.Substring(0, index) : url);
        }
        /// <summary>
        /// 尝试下载dll资源
        /// </summary>
        /// <param name="url">文件下载地址</param>
        /// <param name="type">文件类型，Symbol:目录为symbols，Read:目录为read-source</param>
        /// <param name="key">文件存放key 不含后缀 为空的话时文件名去掉后缀</param>
        /// <returns>资源文件路径</returns>
        public static string TryGetDownFile(string url, FileFromType type = FileFromType.Symbol, string key = "")
        {
            // An empty URL throws. When no key is given, the URL's file name without its extension
            // becomes the stored name.
            if (string.IsNullOrEmpty(url))
            {
                throw new ParamIsEmptyException("下载地址无效");
            }
            if (string.IsNullOrEmpty(key))
            {
                key = Path.GetFileNameWithoutExtension(url);
            }
            String fileDir = "";
            // Unknown leaves fileDir empty, so the file is stored directly under packages.
            switch (type)
            {
                case FileFromType.Symbol:
                    fileDir = "symbols";
                    break;
                case FileFromType.Read:
                    fileDir = "read-source";
                    break;
                default:
                    break;
            }
            // The extension is taken from the URL without its query, so "x/icon.png?v=2" with key
            // "icon" and type Symbol maps to packages/symbols/icon.png.
            string extension = Path.GetExtension(url.IndexOf('?') > 0 ? url.Substring(0, url.IndexOf('?')) : url);
            string filePath = Path.Combine(Setting.AppDataDir, pckRoot, fileDir, key + extension);
            // A cached file is returned without showing any dialog.
            if (File.Exists(filePath))
            {
                return filePath;
            }
            Download download = new Download()
            {
                Type = FileType.File,
                StartPosition = FormStartPosition.CenterParent,
                RemoteFileInfo = new RemoteFileInfo()
                {
                    Url = url,
                    Type = FileType.File
                },
            };
            DialogResult result = download.ShowDialog();
            if (type == FileFromType.Read)
            {
                download.Visible = false;
            }
            // The download is moved into the cache only on OK with an existing file. The target
            // folder is created first, because File.Move does not create directories.
            if (result == DialogResult.OK && File.Exists(download.FilePath))
            {
                string enPath = Path.GetDirectoryName(filePath);
                if (!Directory.Exists(enPath))
                {
                    Directory.CreateDirectory(enPath);
                }
                File.Move(download.FilePath, filePath);
            }
            // The cache path is returned even when the download failed, so callers need to check
            // that the file exists.
            return filePath;
        }

        /// <summary>
        /// Ensures that one package from the entity is on disk and recorded on the paper's
        /// TaskContentPo, and returns whether that worked. A null entity or an empty Id returns
        /// false.
        /// </summary>
        private static bool TryDown(AttachmentEntity entity)
        {
            if (entity == null || entity.Id == Guid.Empty) { return false; }
            FileType fileType = entity.FileType;
            // A common package is keyed by AreaId and a task package by the paper Id. An empty key
            // counts as nothing to fetch and returns true.
            Guid uuid = entity.FileType == FileType.CommonPackage ? entity.AreaId : entity.Id;
            if (uuid == Guid.Empty) { return true; }
            //公共资源包id为AreaID 存在表中
            string path = SingletonClass<AttachmentManager>.Instance.GetLocalFilePath(uuid, entity.FileType, entity.IsCover);
            // The record is always loaded by the paper Id, so the common package path is also
            // stored on the paper's own record.
            TaskContentPo content = SingletonClass<PaperManager>.Instance.GetPaperFile(entity.Id);
            // A download happens when the local file is missing or, for a task package, when the
            // record has no Content yet.
            if (!File.Exists(path) || (entity.FileType == FileType.Package && string.IsNullOrEmpty(content.Content)))
            {
                entity.RemoteFile = SingletonClass<AttachmentManager>.Instance.GetServerFile(uuid, entity.Type, entity.FileType, entity.SubjectPaperId);
                string data;
                // DownFile returns an empty path when there is no URL or the dialog does not end
                // with OK, and both cases fail here.
                path = DownFile(entity, out data);
                if (string.IsNullOrEmpty(path))
                {
                    return false;
                }
                content.ContentType = entity.Type;
                // For a task package, the encrypted content from the dialog is stored and
                // SavePackage returns the record to save. For a common package, only the path from
                // SaveCommonAudio is recorded.
                if (entity.FileType == FileType.Package)
                {
                    content.Content = data;
                    content = SingletonClass<TaskManager>.Instance.SavePackage(path, content);
                }
                else if (entity.FileType == FileType.CommonPackage)
                {
                    content.CommonPath = SingletonClass<TaskManager>.Instance.SaveCommonAudio(path, uuid);
                }
            }
            else if (fileType == FileType.Package && !path.Equals(content.Path))//重设属性 Repair 作用
            {
                content.Path = SingletonClass<TaskManager>.Instance.GetPackageRelativePath(uuid.ToString());
            }
            else if (fileType == FileType.CommonPackage && !path.Equals(content.CommonPath))//重设属性 Repair 作用
            {
                content.CommonPath = SingletonClass<TaskManager>.Instance.GetCommonPackageRelativePath(uuid.ToString());
            }
            // A null record, for example one returned by SavePackage, or an empty path means
            // failure. Otherwise the record is saved through the DAO.
            if (content == null || string.IsNullOrEmpty(path))
            {
                return false;
            }
            GeneralDaoBase<TaskContentPo, TaskContentDao>.Instance.SavePaper(content);
            return true;
        }

        /// <summary>
        /// Shows a modal Download dialog for req.RemoteFile and returns the dialog's file path. It
        /// returns empty when there is no URL or the dialog is not OK.
        /// </summary>
        public static string DownFile(AttachmentEntity req, out string data)
        {
            data = null;
            if (req.RemoteFile == null || string.IsNullOrEmpty(req.RemoteFile.Url))
            {
                return string.Empty;
            }
            string text;
            // Only the dialog caption depends on the file type; unlisted types fall back to the
            // plain download caption.
            switch (req.FileType)
            {
                case FileType.Package:
                    text = "下载资源";
                    break;
                case FileType.CommonPackage:
                    text = "下载公用资源";
                    break;
                case FileType.Setup:
                    text = "下载安装包";
                    break;
                case FileType.File:
                    text = "下载";
                    break;
                default://不设置默认为下载，做兼容。
                    text = "下载";
                    break;
            }

            Download download = new Download
            {
                RemoteFileInfo = req.RemoteFile,
                Text = text,
                Type = req.FileType,
                StartPosition = System.Windows.Forms.FormStartPosition.CenterParent,
                Owner = App.MainForm,
            };
            string filePath = string.Empty;
            string encryptContent = string.Empty;
            // On OK the dialog's FilePath is returned even if the file is absent. data is then an
            // empty string, and it is null only when no URL was given.
            if (download.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                filePath = download.FilePath;
                if (File.Exists(filePath))
                {
                    encryptContent = download.EncryptContent;
                    //防止应用界面丢焦点。
                    download.Focus();
                }
            }
            data = encryptContent;
            return filePath;
        }

        /// <summary>
        /// Reads the whole file into memory, so no file handle stays open for the caller. An empty
        /// or missing path throws FileNotFoundException.
        /// </summary>
        public static MemoryStream GetFileStream(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                throw new FileNotFoundException();
            }
            if (!File.Exists(path))
            {
                throw new FileNotFoundException();
            }
            return new MemoryStream(File.ReadAllBytes(path));
        }

        /// <summary>
        /// 初始化cur任务获取方式，不确定试卷包网路状态下。
        /// 不存在任务包切换清除界面操作，且不支持重复下载；
        /// 如果想在外部调用此方法，需要自行清除界面控件绑定事件，和离开前保存进度操作
        /// </summary>
        public static void InitTaskData(Guid logId)
        {
            // Does nothing for an empty log id or when there is no current task.
            if (logId == Guid.Empty) { return; }
            TaskInfo task = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (task == null) { return; }
            // The waiting overlay shown here is hidden on every exit: on an early return, at the
            // end of the body and in the fault continuation.
            App.MainForm.ShowWaiting();
            // Network calls run on the thread pool, and result views are opened only through
            // App.PostContext.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // For homework, content is fetched and the package is checked before the task
                // becomes current. A failure at either step shows a tip and ends the work with no
                // view.
                if (task.TaskType == TaskType.Homework)
                {
                    task.TaskVo.HWContent = SingletonClass<HomeWorkManager>.Instance.GetContent(task.Id);
                    if (!SingletonClass<HWPackageManager>.Instance.TryInitTaskPackage(task.TaskVo))
                    {
                        TipDialog.Show("试卷包下载失败，请稍后重试", 504, 406);
                        App.MainForm.HideWaiting();
                        return;
                    }
                    try
                    {
                        SingletonClass<ExamManager>.Instance.InitCurrentTask(task.TaskVo);
                    }
                    catch (Exception er)
                    {
                        TipDialog.Show(er.Message, 504, 406);
                        App.MainForm.HideWaiting();
                        return;
                    }
                }
                // The view follows the current task's content type, not a type passed by the
                // caller. Each branch shows its view only when its analysis call returns
                // something, and RostouBackPaper and unlisted types show nothing.
                switch (task.Content.Type)
                {
                    case PaperType.Word:
                        AnalysisResponse response = SingletonClass<WordManager>.Instance.WordAnalysis(logId, 0);
                        if (response != null)
                        {
                            App.PostContext(() =>
                            {
                                App.ShowView<ViewWordResult>((v) =>
                                {
                                    v.InitData(response);
                                });
                            });
                        }
                        break;
                    case PaperType.Text:
                        TextAnalysisResponse textResp = SingletonClass<ExamTextManager>.Instance.TextAnalysis(logId);
                        if (textResp != null)
                        {
                            App.PostContext(() =>
                            {
                                App.ShowView<ViewTextResult>((v) =>
                                {
                                    v.InitData(textResp);
                                });
                            });
                        }
                        break;
                    case PaperType.Paper:
                    case PaperType.ManualPaper:
                        PaperAnalysisResponse analysis = SingletonClass<TaskManager>.Instance.PaperAnalysis(logId);
                        if (analysis != null)
                        {
                            App.PostContext(() =>
                            {
                                App.ShowView<ViewPaperResult>((v) =>
                                {
                                    v.InitData(logId, analysis);
                                });
                            });
                        }
                        break;
                    case PaperType.Chinese:
                        ReadAnalysisResponse read = SingletonClass<TaskManager>.Instance.ReadAnalysis(logId);
                        if (read != null)
                        {
                            App.PostContext(() =>
                            {
                                App.ShowView<ViewReadResult>((o) =>
                                {
                                    o.InitData(read);
                                });
                            });
                        }
                        break;
                    case PaperType.RostouBackPaper:
                        break;
                    default:
                        break;
                }
                App.MainForm.HideWaiting();
            }).ContinueWith(t =>
            {
                TipDialog.Show(t.Exception.GetBaseException().Message, 504, 406);
                App.MainForm.HideWaiting();
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        public static void ViewAnalysis(PaperType paperType, Guid logId)
        {
            // Word, Text and Chinese go straight to InitTaskData. Other types first ask
            // PaperAnalysis whether the analysis may be shown.
            if (logId == Guid.Empty) { return; }
            switch (paperType)
            {
                case PaperType.Word:
                case PaperType.Text:
                case PaperType.Chinese:
                    InitTaskData(logId);
                    return;
                default:
                    break;
            }
            PaperAnalysisResponse response = SingletonClass<TaskManager>.Instance.PaperAnalysis(logId);
            if (response == null) { return; }
            // NoLimit and EnoughCount load the analysis; for paper types InitTaskData calls
            // PaperAnalysis again. VIP shows the function-charge popup, NotEnough says the
            // analysis is not published yet, and anything else says viewing is unsupported.
            switch (response.ShowAnalysisType)
            {
                case ShowResultType.NoLimit:
                case ShowResultType.EnoughCount:
                    InitTaskData(logId);
                    break;
                case ShowResultType.VIP:
                    SingletonClass<VipPopManager>.Instance.VipAlert(PopType.FuncCharge);
                    break;
                case ShowResultType.NotEnough:
                    TipDialog.Show("解析尚未公布，请稍后查看", 504, 406);
                    break;
                case ShowResultType.UnKnow:
                default:
                    TipDialog.Show("暂不支持查看解析", 504, 406);
                    break;
            }
        }
    }
    /// <summary>
    /// Picks the cache subfolder in TryGetDownFile: Symbol uses symbols, Read uses read-source and
    /// Unknown uses no subfolder.
    /// </summary>
    public enum FileFromType
    {
        Unknown,
        Symbol,
        Read
    }
}

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    public enum VersionType
    {
        Check,
        Push
    }
}

/*
 * Makes sure the current task's paper file and shared common file are on disk, and restores a
 * student's saved answers and position. CheckResource and ReDownFile build an AttachmentEntity and
 * pass it to TryDown. TryDown returns at once when the local file already exists. Otherwise it
 * asks AttachmentManager for the server file, shows a modal Download dialog through DownFile, and
 * then stores the result as common audio or unpacks it as a paper package. InitAnswer_Position
 * reads the task log, feeds the answers to the paper controller and then calls PositionPaper to
 * move to the saved step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.DataContract;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Common
{
    /// <summary>
    /// Has no fields of its own; the public methods read the current task from ExamManager's
    /// CurrentTaskInfo singleton.
    /// </summary>
    public class TaskHelper
    {
        /// <summary>
        /// Downloads the task's paper file and, for QuizzExVivaVoce papers, the common file too. It
        /// returns false at the first failed download, and a null task throws instead.
        /// </summary>
        private static bool CheckResource(UserTaskLogItem CurTask)
        {
            if (CurTask == null) { throw new InstanceNotExistsException("作业无效"); }
            AttachmentEntity ent = new AttachmentEntity { Id = CurTask.PaperID, AreaId = CurTask.AreaID, Type = CurTask.Type, SubjectPaperId = CurTask.SubjectPaperId };
            ent.FileType = Model.FileType.PaperFile;
            if (!TryDown(ent)) return false;
            if (ent.Type == PaperType.QuizzExVivaVoce)
            {
                ent.FileType = Model.FileType.CommonFile;
                if (!TryDown(ent)) return false;
            }
            return true;
        }

        /// <summary>
        /// 消息推送重新下载资源
        /// </summary>
        /// <param name="errMsg"></param>
        public static void ReDownFile(string errMsg)
        {
            // Returns quietly when no task or cover item is loaded.
            TaskInfo ExamTask = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (ExamTask == null) return;
            UserTaskLogItem CurTask = ExamTask.CoverItem;
            if (CurTask == null) return;
            Model.FileType t = Model.FileType.CommonFile;
            // errMsg must not be null. Matching ignores case, so "Common file missing" lowercases
            // to contain "common" and selects CommonFile; any other text selects PaperFile.
            if (errMsg.ToLower().Contains("common"))
            {
                t = Model.FileType.CommonFile;
            }
            else
            {
                t = Model.FileType.PaperFile;
            }

            if (t == Model.FileType.CommonFile)
            {
                // A failed download throws rather than returning false, so callers of ReDownFile
                // must handle the exception.
                if (!TryDown(new AttachmentEntity { Id = CurTask.PaperID, AreaId = CurTask.AreaID, Type = PaperType.QuizzExVivaVoce, FileType = Model.FileType.CommonFile, IsCover = true }))
                { throw new Exception("没下载成功"); }
            }
            else if (t == Model.FileType.PaperFile)
            {
                if (!TryDown(new AttachmentEntity { Id = CurTask.PaperID, Type = CurTask.Type, FileType = Model.FileType.PaperFile, SubjectPaperId = CurTask.SubjectPaperId, IsCover = true }))
                {
                    throw new Exception("没下载成功");
                }
            }

            // Sets the current log id back to the task's own TaskLogID after the download, and
            // skips this when that id is empty.
            if (ExamTask.TaskLogID != Guid.Empty)
            {
                SingletonClass<ExamManager>.Instance.CurrentTaskInfo.SetCurLogId(ExamTask.TaskLogID);
            }
        }

        public static bool InitAnswer_Position()
        {
            bool ret = false;
            TaskInfo ExamTask = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (ExamTask == null) return ret;
            // The log id is taken from the cover item before the task log is read; ViewTaskLog
            // returns the saved answers and, through positionId, the last position.
            SingletonClass<ExamManager>.Instance.CurrentTaskInfo.SetCurLogId(ExamTask.CoverItem.Log.LogID);
            Guid positionId = Guid.Empty;
            AnswerItem[] items = SingletonClass<TaskManager>.Instance.ViewTaskLog(ExamTask.TaskLogID, out positionId);
            // Answers are restored only for ExVivaVoce papers with at least one saved item. The
            // position is applied in every case, and the method returns true only when answers
            // were restored.
            if (items != null && items.Count() > 0 && ExamTask.CoverItem.Type == PaperType.ExVivaVoce)
            {

                var dit = new System.Collections.Generic.Dictionary<Guid, object>();
                foreach (AnswerItem item in items)
                {
                    // Dictionary.Add throws on a repeated UniqueID, so each saved answer needs a
                    // distinct id.
                    dit.Add(item.UniqueID, item.UserAnswer);
                }
                ExamTask.PaperController.InitAnswers(dit);
                ret = true;
            }
            PositionPaper(positionId);
            return ret;
        }
        /// <summary>
        /// An empty id leaves the paper where it is; otherwise the id is mapped to a progress
        /// index, which becomes the current step.
        /// </summary>
        public static void PositionPaper(Guid id)
        {
            if (id == Guid.Empty) return;
            TaskInfo ExamTask = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (ExamTask == null) return;
            int step = ExamTask.PaperController.GetProgressIndex(id);
            SingletonClass<ExamManager>.Instance.CurrentTaskInfo.PaperController.SetStep(step);
        }

        #region 私有
        /// <summary>
        /// Returns true when the file is already local or was downloaded and stored. It returns
        /// false for a null entity, an empty Id or a failed download.
        /// </summary>
        private static bool TryDown(AttachmentEntity entity)
        {
            if (entity == null || entity.Id == Guid.Empty) return false;
            string localPath = string.Empty;
            Guid targetId = entity.Id;
            //如果是公共文件，则用区域ID去获取远程下载地址，同时读取下载下来的本地路径
            if (entity.FileType == Model.FileType.CommonFile)
            {
                targetId = entity.AreaId;
            }
            localPath = SingletonClass<AttachmentManager>.Instance.GetLocalFilePath(targetId, entity.FileType, entity.IsCover);
            // A file already on disk skips the server lookup and the download dialog entirely.
            if (!string.IsNullOrEmpty(localPath) && System.IO.File.Exists(localPath))
            {
                return true;
            }
            //本地试卷文件路径是通过id和类型去获取的
            //如果本地不存在，就读取远程文件路径
            entity.RemoteFile = SingletonClass<AttachmentManager>.Instance.GetServerFile(targetId, entity.Type, entity.FileType, entity.SubjectPaperId);
            //再请求下载,并返回本地文件保存路径
            localPath = DownFile(entity);
            if (string.IsNullOrEmpty(localPath))
            {
                return false;
            }
            else
            {
                if (entity.FileType == Model.FileType.CommonFile)
                {
                    // Common files are saved against the area id, the same id used to look them
                    // up.
                    SingletonClass<TaskManager>.Instance.SaveCommonAudio(localPath, targetId);
                }
                else
                {
                    //解压包
                    TaskPaperPo model = SingletonClass<PaperManager>.Instance.GetPaperFile(entity.Id);
                    // Any other file type is handled as a package: the paper record is fetched by
                    // the paper Id and passed with the downloaded path to SavePackage.
                    model = SingletonClass<TaskManager>.Instance.SavePackage(localPath, model);
                }
                return true;
            }

        }

        /// <summary>
        /// Shows a modal Download dialog and returns the saved path. It returns an empty string
        /// when there is no remote URL, when the dialog is not closed with OK, or when the file is
        /// missing afterwards.
        /// </summary>
        private static string DownFile(AttachmentEntity req)
        {
            if (req.RemoteFile == null || string.IsNullOrEmpty(req.RemoteFile.Url)) return string.Empty;
            string text = "下载资源";
            // Only the dialog title depends on the file type; PaperFile keeps the generic title.
            if (req.FileType == Model.FileType.CommonFile) text = "下载公用资源";
            else if (req.FileType == Model.FileType.PackageFile) text = "下载安装包";
            Download frmDownload = new Download
            {
                RemoteFileInfo = req.RemoteFile,
                Text = text,
                Type = req.FileType,
                StartPosition = FormStartPosition.CenterParent,
            };
            if (frmDownload.ShowDialog() == DialogResult.OK)
            {
                if (System.IO.File.Exists(frmDownload.FilePath))
                {
                    return frmDownload.FilePath;
                }
            }

            return string.Empty;
        }
        #endregion
    }
}

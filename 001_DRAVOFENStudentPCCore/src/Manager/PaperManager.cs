/*
 * Keeps paper-related lookups in one place. GetPaperFile returns the stored content record for a
 * paper, creating and saving an empty one the first time an ID is seen. GetPaperDownUrl passes a
 * download request to Expansion.Do and maps the reply to a RemoteFileInfo.
 */
using System;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Paper;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 试卷相关管理类
    /// </summary>
    public class PaperManager : SingletonClass<PaperManager>
    {
        /// <summary>
        /// A static lock, so two callers asking for the same new paper do not both create and save
        /// a record.
        /// </summary>
        private static Object _obj = new object();

        /// <summary>
        /// 获取试卷文件包信息
        /// </summary>
        /// <param name="paperID"></param>
        /// <returns></returns>
        public TaskContentPo GetPaperFile(Guid paperID)
        {
            lock (_obj)
            {
                var paper = TaskContentDao.Instance.GetByContentId(paperID);
                if (paper == null)
                {
                    // Only ContentID is set, so the saved record starts with every other field at
                    // its default.
                    paper = new TaskContentPo();
                    paper.ContentID = paperID;
                    TaskContentDao.Instance.SavePaper(paper);
                }
                return paper;
            }
        }

        /// <summary>
        /// 获取Pdf，答题卡，试卷的下载地址
        /// </summary>
        /// <param name="ownerID"></param>
        /// <param name="paperType"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public RemoteFileInfo GetPaperDownUrl(Guid ownerID, PaperType paperType, FileType type, Guid? subjectPaperId = null)
        {
            var req = new DownPaperRequest { ID = ownerID, Type = type, ContentType = paperType };
            // SubjectPaperId is set only when supplied and otherwise keeps the request's default.
            if (subjectPaperId.HasValue)
            {
                req.SubjectPaperId = subjectPaperId.Value;
            }
            var rt = Expansion.Do(req);
            RemoteFileInfo file = null;
            // A missing reply or reply data yields null rather than a file with empty fields.
            if (rt != null && rt.Data != null)
            {
                file = new RemoteFileInfo();
                file.Url = rt.Data.Url;
                file.Name = rt.Data.AttachName;
                file.Type = type;
            }
            return file;
        }
    }
}

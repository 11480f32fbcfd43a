/*
 * Opens a text-review paper package. Before extraction it checks that exam.json is in the archive.
 * After extraction it parses that file into Content and builds a PaperController from the current
 * task's configuration. It offers no question details.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 包解析器
    /// </summary>
    public class TextPackageResolver : PaperPackageResolver, IDisposable
    {
        /// <summary>
        /// 包内容文件名
        /// </summary>
        private const string PACKAGE_CONTENT_FILE_NAME = "exam.json";

        /// <summary>
        /// 包内容
        /// </summary>
        public TextPaperInfo Content { get; private set; }

        private PaperController m_PaperController;

        /// <summary>
        /// 构造函数
        /// </summary>
        public TextPackageResolver(Guid id, string path, string pwd = null)
            : base(id, path, pwd)
        {
        }

        protected override void ExtractBefore()
        {
            base.ExtractBefore();
            // An exact, case-sensitive match against the raw archive names, so exam.json must sit
            // at the archive root under that exact name. The check runs before any entry is
            // extracted.
            if (Extractor.ArchiveFileNames.IndexOf(PACKAGE_CONTENT_FILE_NAME) < 0)
                throw new InvalidPackageException();
        }

        protected override void ExtractAfter()
        {
            base.ExtractAfter();

            Content = ReadContent();
            // Reads ExamManager's current task at Init time, so the controller reflects whichever
            // task is current then.
            var config = TaskConfiguration.Get(ExamManager.Instance.CurrentTaskInfo);
            m_PaperController = new PaperController(config);
        }

        private TextPaperInfo ReadContent()
        {
            string json;
            var cache = ReadFile(PACKAGE_CONTENT_FILE_NAME);
            json = new UTF8Encoding(false).GetString(cache.Content);
            TextPaperInfo pi;
            try
            {
                pi = JsonConvert.DeserializeObject<TextPaperInfo>(json);
            }
            catch (Exception ex)
            {
                throw new InvalidPackageException("获得包内容失败，请于管理员联系！", ex);
            }
            // Parse failures and null results become InvalidPackageException. An empty topic list
            // throws a plain Exception, which catches for the package types do not take.
            if (pi == null)
                throw new InvalidPackageException();

            if (pi.TopicInfoList == null || pi.TopicInfoList.Count == 0)
                throw new Exception("没有考题");

            return pi;
        }

        public static TextPackageResolver Create(TaskInfo taskInfo, string pwd = null)
        {
            // Returns an uninitialized resolver; Init must be called to extract and parse.
            return new TextPackageResolver(taskInfo.CoverItem.PaperID, taskInfo.PaperInfo.PaperPath, pwd);
        }

        public override PaperController PaperController
        {
            get { return m_PaperController; }
        }

        public override List<View.QuestionGroupVo> Details
        {
            get { return null; }
        }
    }
}

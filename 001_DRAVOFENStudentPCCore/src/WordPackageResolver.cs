/*
 * Opens a word paper package. It requires exam.json in the archive, parses it into Content after
 * extraction, flattens the parts into QuestionGroupVo objects for Details, and builds a
 * PaperController from the current task's configuration. All of this happens inside Init, so
 * Content, Details and PaperController are null until it has run.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 包解析器
    /// </summary>
    public class WordPackageResolver : PaperPackageResolver, IDisposable
    {
        /// <summary>
        /// 包内容文件名
        /// </summary>
        private const string PACKAGE_CONTENT_FILE_NAME = "exam.json";

        /// <summary>
        /// 包内容
        /// </summary>
        public WordPaperInfo Content { get; private set; }

        private List<View.QuestionGroupVo> m_Details;
        private PaperController m_PaperController;

        /// <summary>
        /// 构造函数
        /// </summary>
        public WordPackageResolver(Guid id, string path, string pwd = null)
            : base(id, path, pwd)
        {
        }

        /// <summary>
        /// 目录解压前所做处理
        /// </summary>
        protected override void ExtractBefore()
        {
            base.ExtractBefore();

            // An exact, case-sensitive match on raw archive names, checked before extraction, so a
            // package lacking a root exam.json fails early.
            if (Extractor.ArchiveFileNames.IndexOf(PACKAGE_CONTENT_FILE_NAME) < 0)
                throw new InvalidPackageException();
        }

        /// <summary>
        /// 目录解压后做的处理
        /// </summary>
        protected override void ExtractAfter()
        {
            base.ExtractAfter();

            Content = ReadContent();
            // Details is built from Content, so it must follow ReadContent.
            m_Details = GetPaperDetails(Content);

            // Reads ExamManager's current task at Init time, so the controller reflects whichever
            // task is current then.
            var config = TaskConfiguration.Get(ExamManager.Instance.CurrentTaskInfo);
            m_PaperController = new PaperController(config);
        }

        /// <summary>
        /// 读取包内的JSON
        /// </summary>
        /// <returns>json字符串</returns>
        private WordPaperInfo ReadContent()
        {
            string json;
            var cache = ReadFile(PACKAGE_CONTENT_FILE_NAME);
            json = new UTF8Encoding(false).GetString(cache.Content);
            WordPaperInfo pi;
            try
            {
                pi = JsonConvert.DeserializeObject<WordPaperInfo>(json);
            }
            catch (Exception ex)
            {
                throw new InvalidPackageException("获得包内容失败，请于管理员联系！", ex);
            }
            // Parse failures and null results give InvalidPackageException; having no parts gives
            // a plain Exception instead.
            if (pi == null)
                throw new InvalidPackageException();

            if (pi.Parts == null || pi.Parts.Count == 0)
                throw new Exception("没有考题");

            return pi;
        }

        public static WordPackageResolver Create(TaskInfo taskInfo, string pwd = null)
        {
            // The id is the cover item's paper id and the path is the paper's package path; Init
            // is still required.
            return new WordPackageResolver(taskInfo.CoverItem.PaperID, taskInfo.PaperInfo.PaperPath, pwd);
        }

        private List<View.QuestionGroupVo> GetPaperDetails(WordPaperInfo paperContent)
        {
            //拼成一个统一类型的对象
            var groups = new List<View.QuestionGroupVo>();
            // One group per part, in file order.
            paperContent.Parts.ForEach(part =>
            {
                // QuesDesc joins the part's word titles with an ideographic comma, e.g. apple and
                // pear give "apple、pear".
                var group = new View.QuestionGroupVo
                {
                    Title = part.Title,
                    QuesDesc = string.Join("、", part.Words.Select(p => p.Title).ToArray()),
                    Questions = new List<View.QuestionVo>()
                };
                part.Words.ForEach(word =>
                {
                    var ques = GetQuestionVo(word);
                    group.Questions.Add(ques);
                });

                groups.Add(group);
            });
            return groups;
        }

        private View.QuestionVo GetQuestionVo(Model.Entities.Word.WordItem word)
        {
            // ImgList always holds exactly one entry, which is null when the word has no example
            // image; Descr carries the whole example text.
            var qv = new View.QuestionVo
            {
                Title = word.Title,
                AudioPath = word.Audio,
                ImgList = new List<string> { word.ExampleImage },
                Descr = word.Example
            };

            return qv;
        }

        public override List<View.QuestionGroupVo> Details
        {
            get { return m_Details; }
        }

        public override PaperController PaperController
        {
            get { return m_PaperController; }
        }
    }
}

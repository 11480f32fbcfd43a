/*
 * Holds the navigation state that ExamWordManager moves through a word exam: the current word's
 * ID, its index and its question type. Word content is not stored here. PaperPackageResolver
 * re-reads the current task's resolver from ExamManager on each access, so GetAllWords and
 * FindWord both read the content loaded for ExamManager's current task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 考试信息
    /// </summary>
    public class WordTaskInfo : BaseTaskInfo
    {
        /// <summary>
        /// 熟词试卷内容资源解析器
        /// </summary>
        internal WordPackageResolver PaperPackageResolver { get { return (ExamManager.Instance.CurrentTaskInfo.PaperPackageResolver as WordPackageResolver); } }

        /// <summary>
        /// 熟词ID
        /// </summary>
        public Guid WordId { get; set; }
        /// <summary>
        /// 熟词index
        /// </summary>
        public int WordIndex { get; set; }
        /// <summary>
        /// 熟词内容类型
        /// </summary>
        public TopicContentType ContentType { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        public Guid TaskLogID
        {
            get
            {
                var task = ExamManager.Instance.CurrentTaskInfo;
                // Returns Guid.Empty when there is no current task, cover item or log, rather than
                // throwing.
                if (task == null || task.CoverItem == null || task.CoverItem.Log == null) return Guid.Empty;
                return task.CoverItem.Log.LogID;
            }
        }
        /// <summary>
        /// （熟词）当前科目
        /// </summary>
        public WordSubjectItem CurSubject { get; set; }

        /// <summary>
        /// 获取所有的熟词，按照匹配顺序进行网上添加
        /// </summary>
        /// <returns></returns>
        public List<WordQuestionVo> GetAllWords()
        {
            List<WordQuestionVo> words = new List<WordQuestionVo>();
            foreach (var item in PaperPackageResolver.Content.Parts)
            {
                // Number is the word's position within its own part and restarts at 0 for each
                // part. For example, the first word of the second part also gets 0.
                words.AddRange(item.Words.Select((p, i) => new WordQuestionVo
                {
                    Id = p.ID,
                    Audio = p.Audio,
                    Disturb = p.Disturb,
                    Example = p.Example,
                    ExampleImage = p.ExampleImage,
                    Explain = p.Explain,
                    Number = i,
                    Phonetic = p.Phonetic,
                    Syllable = p.Syllable,
                    Title = p.Title,
                }));
            }
            return words;
        }
        /// <summary>
        /// 查找词汇
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public WordQuestionVo FindWord(Guid id)
        {
            // Parts are searched in order and the first match wins, so an ID appearing in two
            // parts resolves to the earlier one.
            foreach (var item in PaperPackageResolver.Content.Parts)
            {
                // Parts with a null or empty word list are skipped, which keeps the query from
                // running on null.
                if (item.Words == null || item.Words.Count == 0) continue;
                var word = item.Words.Where(p => p.ID == id).FirstOrDefault();
                if (word != null) return word.ToWord();
            }
            return null;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            // The null-conditional also covers a current resolver that is not a
            // WordPackageResolver, since the as cast yields null.
            PaperPackageResolver?.Dispose();
        }
    }
}

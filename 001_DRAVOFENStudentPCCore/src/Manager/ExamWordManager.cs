/*
 * Tracks a student's place in a word exam and the results scored so far. InitHw and InitWordData
 * load the task from WordManager, restore any saved progress into CurWordInfo, and fill
 * CurGroupWords with the words of the group that holds the current word. NextWord and LastWord
 * then move CurWordInfo.WordIndex through CurGroupWords. When the index runs off either end, they
 * step ContentType to the next or previous question type and wrap the index. Results live in
 * WordData, keyed by word ID, which LoadWordResult fills, AddWordResult and ClearWordResult edit,
 * and GetRate reads. CurWordInfo is created by InitWordData, so navigation needs a prior
 * InitWordData or InitHw call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities;
using DRAVOFEN.Student.PC.Model.Entities.Word;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 熟词考试管理类
    /// </summary>
    public class ExamWordManager : SingletonClass<ExamWordManager>
    {
        /// <summary>
        /// A static lock shared by NextWord and LastWord, so that the read-modify-write of
        /// WordIndex and ContentType by one call does not interleave with another.
        /// </summary>
        private static object _obj = new object();

        /// <summary>
        /// 记录测试结果
        /// </summary>
        private Dictionary<Guid, List<ScoreItem>> WordData;

        /// <summary>
        /// 是否开启智能纠音
        /// </summary>
        public bool ActivePronFunc { get; set; }

        /// <summary>
        /// 初始化作业的单词数据；没有作答进度时从作业的第一种题型开始
        /// </summary>
        public WordGroupItem[] InitHw(string hwId, TopicContentType[] types)
        {
            // An hwId that does not parse becomes Guid.Empty, for which InitWordData returns null.
            var groups = InitWordData(hwId.TryParse(Guid.Empty));
            // The first supplied type is applied only when the load succeeded and ContentType is
            // still the enum default, meaning saved progress did not set a type.
            if (groups != null && CurWordInfo.ContentType == default(TopicContentType) && types != null && types.Length > 0)
                CurWordInfo.ContentType = types[0];
            return groups;
        }

        /// <summary>
        /// 当前分组的完成情况：以最后一个环节（拼写）的作答计
        /// </summary>
        public CompleteRate GetRate()
        {
            if (CurGroupWords == null || CurGroupWords.Count == 0)
                return CompleteRate.None;
            // A word counts as done only once it has a DictationSpelling result. For example, 4 of
            // 10 words spelled gives Ing and 10 of 10 gives Complete.
            var done = CurGroupWords.Count(p => GetWordResult(p.Id, TopicContentType.DictationSpelling) != null);
            // With no word spelled, any stored result at all, even for another type or word, still
            // reports Ing rather than None.
            if (done == 0)
                return WordData == null || WordData.Count == 0 ? CompleteRate.None : CompleteRate.Ing;
            return done < CurGroupWords.Count ? CompleteRate.Ing : CompleteRate.Complete;
        }

        /// <summary>
        /// 判断是否是最后一组
        /// </summary>
        public bool IsLastGroup { get; private set; } = false;

        /// <summary>
        /// 初始化熟词数据，返回所有分组
        /// </summary>
        /// <returns></returns>
        public WordGroupItem[] InitWordData(Guid taskId)
        {
            //1.加载熟词任务
            if (CurWordInfo == null)
            {
                // The same instance is reused across calls, so WordId and ContentType keep their
                // earlier values unless saved progress below overwrites them.
                CurWordInfo = new WordTaskInfo();
            }
            // Cleared before any early return, so a failed load leaves no group from an earlier
            // task.
            CurGroupWords = null;

            if (taskId == Guid.Empty)
            {
                //数据错误
                return null;
            }
            var task = WordManager.Instance.GetWordTask(taskId);
            if (task == null || task.Groups == null)
            {
                //数据错误
                return null;
            }
            //2.判断是否有存储的进度
            if (task.WordProgress != null)
            {
                // A finished task is positioned on the last word of the last group at the spelling
                // step.
                if (task.WordProgress.IsEnd)
                {
                    CurWordInfo.WordId = task.Groups.LastOrDefault().Words.LastOrDefault().ID;
                    CurWordInfo.ContentType = TopicContentType.DictationSpelling;
                }
                else
                {
                    // A NextID that does not parse becomes Guid.Empty, which makes the loop below
                    // select the first group.
                    CurWordInfo.WordId = task.WordProgress.NextID.TryParse(Guid.Empty);
                    CurWordInfo.ContentType = task.WordProgress.NextContentType;
                }
            }
            var allGroups = task.Groups;

            List<WordQuestionVo> allWords = new List<WordQuestionVo>();
            WordQuestionVo vo = null;
            // IsLastGroup is decided by comparing group titles with the last group's title, not by
            // position.
            string lastTitle = allGroups.LastOrDefault()?.Title;
            int groupIndex = -1;
            // A group is selected when it contains the current word, or when no current word is
            // set and nothing has been collected yet. groupIndex counts every group, so it is the
            // position in allGroups.
            foreach (var item in allGroups)
            {
                groupIndex++;
                //找到当前组
                if ((CurWordInfo.WordId == Guid.Empty && allWords.Count == 0) || item.Words.Count(p => p.ID == CurWordInfo.WordId) > 0)
                {
                    IsLastGroup = (lastTitle.Equals(item.Title));
                    int index = 0;
                    foreach (var p in item.Words)
                    {
                        // Only words that resolve in the loaded package are kept, so index counts
                        // kept words and can be lower than the word's position in the group.
                        vo = CurWordInfo.FindWord(p.ID);
                        if (vo == null)
                        {
                            // If the saved word is missing from the package, WordId is cleared so
                            // the next kept word becomes current. Trace: for words A, B, C with B
                            // saved but missing, C becomes current with WordIndex 1.
                            if (p.ID == CurWordInfo.WordId)
                            {
                                //说明当前词不在篇章中,应该返回第一个词
                                CurWordInfo.WordId = Guid.Empty;
                            }
                            continue;
                        }
                        if (CurWordInfo.WordId == Guid.Empty)
                        {
                            CurWordInfo.WordId = p.ID;
                            CurWordInfo.WordIndex = index;
                        }
                        //找到匹配的,修改为正确的顺序index
                        if (p.ID == CurWordInfo.WordId)
                        {
                            // Number is overwritten only for the current word, with its position
                            // among kept words.
                            CurWordInfo.WordIndex = vo.Number = index;
                        }
                        vo.GroupIndex = groupIndex;
                        allWords.Add(vo);

                        index++;
                    }
                }
            }
            // CurGroupWords holds only the selected group's kept words, while every group is
            // returned to the caller.
            CurGroupWords = allWords;
            return allGroups;
        }

        /// <summary>
        /// 当前熟词内容
        /// </summary>
        public WordQuestionVo CurWord
        {
            get
            {
                if (CurGroupWords == null) return null;
                // The same object serves every question type, so the getter stamps the current
                // ContentType onto it before returning it.
                var word = CurGroupWords.Where(p => p.Id == CurWordInfo.WordId).FirstOrDefault();
                if (word != null)
                    word.Type = CurWordInfo.ContentType;
                return word;
            }
        }
        /// <summary>
        /// 当前考试分章节信息
        /// </summary>
        public WordTaskInfo CurWordInfo { get; private set; }

        /// <summary>
        /// 获取下一个熟词
        /// </summary>
        /// <returns></returns>
        public WordQuestionVo NextWord()
        {
            lock (_obj)
            {
                // Advancing past the last word makes ElementAtOrDefault return null, which
                // triggers the type change below.
                CurWordInfo.WordIndex += 1;
                var word = CurGroupWords?.ElementAtOrDefault(CurWordInfo.WordIndex);
                var type = CurWordInfo.ContentType;
                if (word != null)
                {
                    //找到了,修改type
                    word.Type = type;
                }
                else
                {
                    // Listen, Test and DictationChinese step to the type one enum value higher.
                    // Any other type becomes Random, which marks the end of the group.
                    switch (type)
                    {
                        case TopicContentType.Listen:
                        case TopicContentType.Test:
                        case TopicContentType.DictationChinese:
                            type += 1;
                            break;
                        default:
                            type = TopicContentType.Random;
                            break;
                    }
                    if (type == TopicContentType.Random)
                    {
                        // At the end of the last step, the increment is undone so the index stays
                        // on the last word, and null signals there is nothing further.
                        CurWordInfo.WordIndex -= 1;
                        return null;
                    }
                    else
                    {
                        // Trace with three words on Listen: index 2 becomes 3, no word is found,
                        // the type moves one value up, and the first word is returned with that
                        // type at index 0.
                        CurWordInfo.WordIndex = 0;
                        word = CurGroupWords?.ElementAtOrDefault(CurWordInfo.WordIndex);
                        if (word == null) return null;
                        CurWordInfo.ContentType = word.Type = type;
                    }
                }
                // WordId is kept in step with the index so that CurWord and saved progress point
                // at the returned word.
                CurWordInfo.WordId = word.Id;
                return word;
            }
        }
        /// <summary>
        /// 获取上一个熟词
        /// </summary>
        /// <returns></returns>
        public WordQuestionVo LastWord()
        {
            lock (_obj)
            {
                // The first word of the Listen pass has nothing before it.
                if (CurWordInfo.ContentType == TopicContentType.Listen && CurWordInfo.WordIndex == 0) return null;

                CurWordInfo.WordIndex -= 1;
                var type = CurWordInfo.ContentType;
                if (CurWordInfo.WordIndex < 0)
                {
                    // Going back from index 0 of Test or either dictation moves to the last word
                    // of the type one value lower. Trace: Test with 5 words goes back to index 4
                    // with the type one lower. Any other type is clamped to Listen at index 0.
                    switch (type)
                    {
                        case TopicContentType.Test:
                        case TopicContentType.DictationChinese:
                        case TopicContentType.DictationSpelling:
                            type -= 1;
                            CurWordInfo.WordIndex = (CurGroupWords?.Count() ?? 0) - 1;
                            break;
                        default:
                            type = TopicContentType.Listen;
                            CurWordInfo.WordIndex = 0;
                            break;
                    }
                }
                var word = CurGroupWords?.ElementAtOrDefault(CurWordInfo.WordIndex);

                // Type and WordId are updated only when a word was found at the new index.
                if (word != null)
                {
                    //找到了,修改type
                    CurWordInfo.ContentType = word.Type = type;
                    CurWordInfo.WordId = word.Id;
                }
                return word;
            }
        }

        /// <summary>
        /// 当前章节所有熟词
        /// </summary>
        public List<WordQuestionVo> CurGroupWords { get; set; }

        /// <summary>
        /// 加载熟词结果
        /// </summary>
        /// <param name="logId"></param>
        public void LoadWordResult(Guid logId)
        {
            // Results from a previous log are dropped first, so an empty logId or a failed
            // analysis leaves no results.
            WordData = null;
            if (logId == Guid.Empty) return;
            var analysis = WordManager.Instance.WordAnalysis(logId, false);
            if (analysis == null || analysis.Items == null) return;
            // ToDictionary throws if two analysis items share an ID. An item whose Items is null
            // is stored as a null list, which GetWordResult and AddWordResult both handle.
            WordData = analysis.Items.ToDictionary(p => p.ID, p => p.Items?.ToList());
        }

        /// <summary>
        /// 获取随堂测结果
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public ScoreItem GetWordResult(Guid wordId, TopicContentType type)
        {
            // Random is never stored, so it short-circuits to null, as does a missing dictionary.
            if (WordData == null || wordId == Guid.Empty || type == TopicContentType.Random) return null;
            // Locks on the dictionary instance itself, the same object AddWordResult and
            // ClearWordResult lock.
            lock (WordData)
            {
                if (WordData.ContainsKey(wordId))
                {
                    var items = WordData[wordId];
                    if (items == null) return null;
                    // AddWordResult keeps at most one entry per type, so the first match is the
                    // only one.
                    return items.Where(p => p.Type == type).FirstOrDefault();
                }
                return null;
            }
        }

        /// <summary>
        /// 添加测试结果
        /// </summary>
        /// <param name="type"></param>
        /// <param name="result"></param>
        public void AddWordResult(Guid wordId, TopicContentType type, string result, decimal score = 0, string userAnswer = "")
        {
            if (wordId == Guid.Empty || type == TopicContentType.Random) return;
            // The dictionary is created lazily, so results can be added without a prior
            // LoadWordResult.
            if (WordData == null) WordData = new Dictionary<Guid, List<ScoreItem>>();

            lock (WordData)
            {
                // Types other than the three scored ones keep the raw result text with status
                // RandomDone. Scored types keep only a mark, so a score of 0 gives "×" and a score
                // of 2 gives "√".
                var status = ScoreStatus.RandomDone;
                string text = result;
                if (type == TopicContentType.Test || type == TopicContentType.DictationChinese || type == TopicContentType.DictationSpelling)
                {
                    status = ScoreStatus.Default;
                    if (score > 0)
                    {
                        text = "√";
                    }
                    else
                    {
                        text = "×";
                    }
                }
                if (WordData.ContainsKey(wordId))
                {
                    // A null list left by LoadWordResult is replaced before entries are removed or
                    // added.
                    if (WordData[wordId] == null) WordData[wordId] = new List<ScoreItem>();
                    //说明已经有值,先删除,再添加
                    var rms = WordData[wordId]?.Where(p => p.Type == type);
                    if (rms?.Count() > 0)
                    {
                        // ToArray materialises the lazy query first, so items are not removed from
                        // the list while it is being enumerated.
                        foreach (var item in rms.ToArray())
                        {
                            WordData[wordId].Remove(item);
                        }
                    }
                }
                else
                {
                    WordData.Add(wordId, new List<ScoreItem>());
                }
                WordData[wordId].Add(new ScoreItem { Type = type, Text = text, Status = status, Score = score, UserAnswer = userAnswer });
            }
        }
        /// <summary>
        /// 清除随堂测结果
        /// </summary>
        /// <param name="type"></param>
        public void ClearWordResult(Guid wordId, TopicContentType type)
        {
            if (wordId == Guid.Empty || type == TopicContentType.Random) return;

            if (WordData == null) return;
            lock (WordData)
            {
                // The word's list is rebuilt without entries of this type, and a null list stays
                // null.
                if (WordData.ContainsKey(wordId))
                {
                    //存在,则移除
                    WordData[wordId] = WordData[wordId]?.Where(p => p.Type != type).ToList();
                }
            }
        }


        /// <summary>
        /// 检查得分情况
        /// </summary>
        /// <returns></returns>
        public TopicResponse CheckWord(Guid logId, Guid topicId, TopicContentType type)
        {
            // Empty IDs return null without reaching TaskManager.
            if (logId == Guid.Empty || topicId == Guid.Empty) return null;
            return TaskManager.Instance.CheckTopic(logId, topicId, type);
        }
    }
}

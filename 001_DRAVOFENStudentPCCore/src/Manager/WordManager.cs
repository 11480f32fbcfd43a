/*
 * Word-task calls to the server: each method builds a request, sends it through Expansion.Do and
 * casts the reply. GetWordTask reshapes the reply into the client's word model. SubmitWord sends
 * one answer whose payload depends on the content type and returns the progress from the reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class WordManager : SingletonClass<WordManager>
    {
        /// <summary>
        /// 获取志文任务
        /// </summary>
        /// <param name="taskID"></param>
        /// <returns></returns>
        public WordSubjectItem GetWordTask(Guid taskID)
        {
            // An empty id or a null reply gives null. CurWord and Items are read directly from a
            // non-null reply.
            if (taskID == Guid.Empty) return null;
            var task = (WordTaskResponse)Expansion.Do(new WordTaskRequest() { TaskID = taskID });
            if (task == null)
                return null;
            // CurWord's end flag and next-step fields become the KeepWord progress. Each group
            // keeps its title and a status text from ToDescr, and each word keeps only its ID and
            // Title.
            return new WordSubjectItem()
            {
                WordProgress = new KeepWord()
                {
                    IsEnd = task.CurWord.IsEnd,
                    NextContentType = task.CurWord.NextContentType,
                    NextID = task.CurWord.NextID,
                    NextProgress = task.CurWord.NextProgress
                },
                Groups = task.Items.Select(p => new WordGroupItem()
                {
                    Title = p.Title,
                    Status = p.Status.ToDescr(),
                    Words = p.Words.Select(px => new WordItem()
                    {
                        ID = px.ID,
                        Title = px.Title,
                    }).ToArray()
                }).ToArray()
            };
        }

        /// <summary>
        /// 获取志文任务的解析
        /// </summary>
        /// <param name="logID"></param>
        /// <returns></returns>
        public AnalysisResponse WordAnalysis(Guid logID, bool showAll = true)
        {
            // showAll is sent as IsAll. The overload below sends a GroupIndex instead and leaves
            // IsAll at its default.
            return (AnalysisResponse)Expansion.Do(new WordAnalysisRequest() { LogId = logID, IsAll = showAll });
        }

        /// <summary>
        /// 单词任务一个分组的成绩分析
        /// </summary>
        public AnalysisResponse WordAnalysis(Guid logID, int groupIndex)
        {
            return (AnalysisResponse)Expansion.Do(new WordAnalysisRequest() { LogId = logID, GroupIndex = groupIndex });
        }

        public KeepWord SubmitWord(Answer ans)
        {
            if (ans == null)
            {
                throw new ParamIsEmptyException();
            }
            // TopicType.Value throws when TopicType is null, before any request is built.
            var request = new SubmitWordRequest()
            {
                LogID = ans.LogId,
                UniqueID = ans.Id,
                ContentType = ans.TopicType.Value,
            };

            switch (ans.TopicType.Value)
            {
                // Audio answers are sent as Base64 of the stream. Spell and Dictation send only
                // the UserScore already on the answer, and Choose sends the stream read as UTF-8
                // text.
                case TopicContentType.Audio:
                    if (ans.Content != null)
                    {
                        request.Answer = ans.Content.GetBase64String();
                    }
                    break;
                case TopicContentType.Spell:
                case TopicContentType.Dictation:
                    request.Score = ans.UserScore;
                    break;
                case TopicContentType.Choose:
                    if (ans.Content != null)
                        using (var sr = new StreamReader(ans.Content, Encoding.UTF8))
                            request.Answer = sr.ReadToEnd();
                    break;
                default:
                    // Any other content type throws before the request is sent.
                    throw new ArgumentOutOfRangeException("不支持的枚举类型");
            }
            // The reply is cast directly to KeepWord, so a null reply gives null and a reply of
            // another type throws.
            return (KeepWord)Expansion.Do(request);
        }
    }
}

// Stand-in for the API server's word and text service: the word task and its progress through the
// four stages (read after, choose, dictate, spell), word and sentence answers, their marks and the
// word and text analyses, all built from the package and the answers stored in the attempt.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;
using SubmitWordRequest = DRAVOFEN.Student.PC.Core.ApiClient.Protocal.SubmitWordRequest;
using SubmitWordFileRequest = DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer.SubmitWordRequest;

namespace ApiServer
{
    public static class WordTextApi
    {
        /// <summary>
        /// The word stages in the order the client steps through them.
        /// </summary>
        public static readonly TopicContentType[] Stages =
        {
            TopicContentType.Listen, TopicContentType.Test, TopicContentType.DictationChinese, TopicContentType.DictationSpelling
        };

        public static void Register(Router r)
        {
            r.Map<WordTaskRequest, WordTaskResponse>(WordTask);
            r.Map<GetInitWordDataRequest, WordTaskResponse>(GetInitWordData);
            r.Map<WordAnalysisRequest, AnalysisResponse>(WordAnalysis);
            r.Map<SubmitWordRequest, KeepWord>(SubmitWord);
            r.Map<SubmitWordFileRequest, WordResponse>(SubmitWordFile);
            r.Map<CheckWordResultRequest, CheckWordResultResponse>((c, q) => ReadApi.Result(c, q.Id));
            r.Map<SubmitTaskTopicRequest, EmptyResponse>(SubmitTaskTopic);
            r.Map<SubmitTextRequest, TextResponse>(SubmitText);
            r.Map<TextAnalysisRequest, TextAnalysisResponse>(TextAnalysis);
            r.Map<CheckTextTopicRequest, TextTopicResponse>(CheckTextResult);
        }

        /// <summary>
        /// The parts of the word package an attempt covers: all of them for homework, the one part
        /// of a textbook unit for practice.
        /// </summary>
        private static List<DRAVOFEN.Student.PC.Core.WordPartItem> Parts(Call c, TaskLog log)
        {
            var parts = c.Content.Word(log.ContentID).Parts;
            if (log.PartID == Guid.Empty)
                return parts;
            var part = StudyApi.FindPart(c, log.UnitID, log.PartID);
            return parts.Skip(part.Index).Take(1).ToList();
        }

        /// <summary>
        /// Every (stage, word) step of the attempt: within a part each stage goes through all its
        /// words before the next stage begins.
        /// </summary>
        public static List<Tuple<TopicContentType, WordItem>> Steps(Call c, TaskLog log)
        {
            return Parts(c, log).SelectMany(p => Stages.SelectMany(s => p.Words.Select(w => Tuple.Create(s, w)))).ToList();
        }

        private static KeepWord Progress(Call c, TaskLog log, AnswerRecord last)
        {
            var steps = Steps(c, log);
            var done = steps.Count(s => log != null && log.Answers.Any(a => a.TopicID == s.Item2.ID && a.ContentType == s.Item1));
            var at = last == null ? -1 : steps.FindIndex(s => s.Item2.ID == last.TopicID && s.Item1 == last.ContentType);
            var next = steps.ElementAtOrDefault(at + 1);
            var word = last == null ? null : steps.Select(s => s.Item2).FirstOrDefault(w => w.ID == last.TopicID);
            return new KeepWord
            {
                LastWordID = word?.ID.ToString(),
                LastWord = word?.Title,
                LastScore = last == null ? 0 : last.Score,
                LastScoreLevel = last == null ? null : Scoring.Grade(last.Score, 100),
                NextID = next?.Item2.ID.ToString(),
                NextContentType = next == null ? TopicContentType.Unknown : next.Item1,
                NextProgress = done + "/" + steps.Count,
                IsEnd = next == null && last != null
            };
        }

        private static WordTaskResponse Task(Call c, TaskLog log)
        {
            var last = log.Answers.Where(a => Stages.Contains(a.ContentType)).OrderBy(a => a.Time).LastOrDefault();
            var progress = Progress(c, log, last);
            return new WordTaskResponse
            {
                CurWord = new WordProgressItem { IsEnd = progress.IsEnd, NextContentType = progress.NextContentType, NextID = progress.NextID, NextProgress = progress.NextProgress },
                Items = Parts(c, log).Select(p =>
                {
                    var answered = p.Words.Sum(w => Stages.Count(s => log.Answers.Any(a => a.TopicID == w.ID && a.ContentType == s)));
                    return new WordGroupResponseItem
                    {
                        Title = p.Title,
                        Status = answered == 0 ? TaskStatus.未完成 : answered < p.Words.Count * Stages.Length ? TaskStatus.进行中 : TaskStatus.已完成,
                        Words = p.Words.Select(w => new WordTitleItem { ID = w.ID, Title = w.Title }).ToArray()
                    };
                }).ToArray()
            };
        }

        /// <summary>
        /// The word task of a homework (by its id; the latest attempt's progress) or of an attempt
        /// (by its id).
        /// </summary>
        private static WordTaskResponse WordTask(Call c, WordTaskRequest q)
        {
            var log = c.State.LogsOf(c.Me, p => p.ID == q.TaskID || p.HomeworkID == q.TaskID.ToString()).LastOrDefault();
            if (log == null)
            {
                var hw = c.State.FindHomework(c.Me, q.TaskID.ToString());
                log = new TaskLog { ContentID = hw.ContentID, Type = hw.ContentType };
            }
            return Task(c, log);
        }

        private static WordTaskResponse GetInitWordData(Call c, GetInitWordDataRequest q)
        {
            var unit = StudyApi.FindUnit(c, q.UnitId, true);
            StudyApi.FindPart(c, unit.ID, q.PartId);
            var log = c.State.LogsOf(c.Me, p => p.UnitID == unit.ID && p.PartID == q.PartId).LastOrDefault()
                ?? new TaskLog { ContentID = unit.ContentID, Type = PaperType.Word, UnitID = unit.ID, PartID = q.PartId };
            return Task(c, log);
        }

        private static AnalysisResponse WordAnalysis(Call c, WordAnalysisRequest q)
        {
            var log = c.State.FindLog(c.Me, q.LogId);
            // GroupIndex 0 asks for every group, n for the n-th group only.
            var groups = Parts(c, log).Where((p, i) => q.GroupIndex == 0 || i == q.GroupIndex - 1);
            return new AnalysisResponse
            {
                Items = groups.SelectMany(p => p.Words)
                    .Where(w => q.IsAll || log.Answers.Any(a => a.TopicID == w.ID))
                    .Select(w => new AnalysisItem
                    {
                        ID = w.ID,
                        Title = w.Title,
                        Items = log.Answers.Where(a => a.TopicID == w.ID).Select(a => new ScoreItem
                        {
                            Type = a.ContentType,
                            Text = a.File == null ? (a.Score > 0 ? "√" : "×") : Scoring.Grade(a.Score, 100),
                            Status = ScoreStatus.计分完成,
                            Score = a.Score,
                            UserAnswer = a.File == null ? a.UserAnswer : c.UserFileUrl(a.File)
                        }).ToArray()
                    }).ToArray()
            };
        }

        /// <summary>
        /// A recording answer, scored 0-100 by its length against the item's model audio.
        /// </summary>
        public static AnswerRecord Recording(Call c, TaskLog log, Guid topicId, TopicContentType type, byte[] audio)
        {
            var topic = ReadApi.FindTopic(c, log, topicId);
            if (audio == null || audio.Length == 0)
                throw ServerError.Refused("录音为空");
            var seconds = Scoring.AudioSeconds(audio);
            return log.Put(new AnswerRecord
            {
                TopicID = topicId,
                ContentType = type,
                File = c.SaveFile(audio, ".wav"),
                Seconds = seconds,
                Score = Scoring.Recording(seconds, topic.Seconds, 100),
                Total = 100
            });
        }

        /// <summary>
        /// A word answer: a recording (Base64) by its length, a choice against the word, a
        /// dictation or spelling as right when the client gave it a score.
        /// </summary>
        private static KeepWord SubmitWord(Call c, SubmitWordRequest q)
        {
            var log = TaskApi.OpenLog(c, q.LogID);
            var word = Steps(c, log).Select(s => s.Item2).FirstOrDefault(w => w.ID == q.UniqueID);
            if (word == null)
                throw ServerError.NotFound("单词");
            AnswerRecord answer;
            switch (q.ContentType)
            {
                case TopicContentType.Audio:
                    answer = Recording(c, log, word.ID, q.ContentType, Scoring.FromBase64(q.Answer));
                    break;
                case TopicContentType.Choose:
                    var right = new[] { word.Title, word.Explain, word.ExampleImage, word.ID.ToString() }.Any(p => Scoring.Same(p, q.Answer));
                    answer = log.Put(new AnswerRecord { TopicID = word.ID, ContentType = q.ContentType, UserAnswer = q.Answer, Score = right ? 100 : 0, Total = 100 });
                    break;
                case TopicContentType.Dictation:
                case TopicContentType.Spell:
                    // The client marks these itself: any score it gives is a right answer.
                    answer = log.Put(new AnswerRecord { TopicID = word.ID, ContentType = q.ContentType, UserAnswer = q.Answer, Score = q.Score > 0 ? 100 : 0, Total = 100 });
                    break;
                default:
                    throw ServerError.Refused("不支持的作答类型");
            }
            return Progress(c, log, answer);
        }

        private static WordResponse SubmitWordFile(Call c, SubmitWordFileRequest q)
        {
            var log = TaskApi.OpenLog(c, q.LogId);
            ReadApi.FindTopic(c, log, q.WordID);
            AnswerRecord answer;
            if (q.ContentType == TopicContentType.Audio)
            {
                answer = Recording(c, log, q.WordID, q.ContentType, SystemApi.Uploaded(c, q.FileToken));
            }
            else
            {
                answer = log.Put(new AnswerRecord { TopicID = q.WordID, ContentType = q.ContentType, UserAnswer = q.UserAnswer, Score = Math.Max(0, Math.Min(100, q.UserScore)), Total = 100 });
            }
            return new WordResponse { Id = answer.ID };
        }

        private static EmptyResponse SubmitTaskTopic(Call c, SubmitTaskTopicRequest q)
        {
            var log = TaskApi.OpenLog(c, q.LogID);
            Recording(c, log, q.UniqueID, q.ContentType, Scoring.FromBase64(q.Answer));
            return new EmptyResponse();
        }

        private static TextResponse SubmitText(Call c, SubmitTextRequest q)
        {
            var log = TaskApi.OpenLog(c, q.LogId);
            return new TextResponse { Id = Recording(c, log, q.TextID, q.ContentType, SystemApi.Uploaded(c, q.FileToken)).ID };
        }

        private static TextAnalysisResponse TextAnalysis(Call c, TextAnalysisRequest q)
        {
            var log = c.State.FindLog(c.Me, q.LogId);
            var text = c.Content.Text(log.ContentID);
            var recite = log.Answers.FirstOrDefault(a => a.TopicID == text.UniqueID);
            return new TextAnalysisResponse
            {
                LogId = log.ID,
                Result = Scoring.Text(Results.Score(c, log)),
                Title = text.Title,
                Content = text.AudioText,
                Duration = Results.Duration(log.Seconds),
                // The sentences and the whole passage.
                Count = text.TopicInfoList.Count + 1,
                Data = text.TopicInfoList.Where(p => q.IsAll || log.Answers.Any(a => a.TopicID == p.UniqueID)).Select(p => new TextSummary
                {
                    Text = p.Title,
                    // A sentence's read-after recordings are its speaking practice in the analysis.
                    Items = log.Answers.Where(a => a.TopicID == p.UniqueID).Select(a => new TextItem
                    {
                        Type = TopicContentType.PracticeSpeaking,
                        Result = Scoring.Grade(a.Score, 100),
                        UserAnswer = c.UserFileUrl(a.File)
                    }).ToArray()
                }).ToArray(),
                Recite = recite == null
                    ? new TextRecite { ShowPronType = ShowResultType.Enable }
                    : new TextRecite { ShowPronType = ShowResultType.Grade, Result = Scoring.Grade(recite.Score, 100), UserAnswer = c.UserFileUrl(recite.File) }
            };
        }

        private static TextTopicResponse CheckTextResult(Call c, CheckTextTopicRequest q)
        {
            TaskLog log;
            var answer = ReadApi.FindAnswer(c, q.Id.ToString(), out log);
            var topic = ReadApi.FindTopic(c, log, answer.TopicID);
            return new TextTopicResponse
            {
                ID = answer.ID,
                Result = Scoring.Grade(answer.Score, 100),
                Score = answer.Score,
                ShowScoreType = c.State.ScoreShown(c.Me),
                ShowPronType = c.State.ScoreShown(c.Me),
                Status = ScoreStatus.计分完成,
                Data = new[] { new TextAnalysisData { Text = topic.Title, Role = topic.Role, Details = Scoring.Chars(topic.Title, answer.Score, 100) } }
            };
        }
    }
}

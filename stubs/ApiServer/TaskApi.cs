// Stand-in for the API server's paper answering and result service: answers handed in for a paper
// (inline, or as uploaded recordings), marked against the package's key, and the attempt lists,
// analyses and permissions built from what was stored.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;

namespace ApiServer
{
    public static class TaskApi
    {
        public static void Register(Router r)
        {
            r.Map<SubjectRequest, EmptyResponse>(Subject);
            r.Map<SubmitHearWriteRequest, Response>(SubmitHearWrite);
            r.Map<GetUpFileTokenRequest, GetUpFileTokenResponse>(UploadTicket);
            r.Map<TaskListRequest, TaskListResponse>(TaskLogList);
            r.Map<TaskSubjectViewRequest, TaskViewResponse>(TaskSubjectView);
            r.Map<TaskUserViewRequest, TaskUserViewResponse>(TaskUserView);
            r.Map<ParsingAuthRequest, ResponseParAuth>(ParsingAuth);
            r.Map<ValiDataAuthRequest, ResponseParAuth>(ValiDataAuth);
            r.Map<CheckTopicRequest, TopicResponse>(CheckTopic);
            r.Map<TaskLogInfoListRequest, TaskLogInfoListResponse>(TaskLogInfoList);
            r.Map<PaperAnalysisRequest, PaperAnalysisResponse>(PaperAnalysis);
            r.Map<TaskLogPositionRequest, TaskLogPositionReponse>(TaskLogPosition);
        }

        /// <summary>
        /// The attempt an answer goes to; a handed-in attempt takes no more answers.
        /// </summary>
        public static TaskLog OpenLog(Call c, Guid logId)
        {
            var log = c.State.FindLog(c.Me, logId);
            if (log.EndTime > 0)
                throw ServerError.Refused("这次作答已经交卷");
            return log;
        }

        /// <summary>
        /// Marks one answer to a paper item: a choice against the key index, a written answer
        /// against the example answers, a recording by its length against the answer time. Inline
        /// answers carry written text and recordings as Base64 of their bytes.
        /// </summary>
        private static AnswerRecord Mark(Call c, TaskLog log, Guid topicId, string text, byte[] audio, bool inline)
        {
            var found = Results.Items(c.Content.Paper(log.ContentID)).FirstOrDefault(p => p.Item2.UniqueID == topicId);
            if (found == null)
                throw ServerError.NotFound("题目");
            var question = found.Item1;
            var item = found.Item2;
            var answer = new AnswerRecord { TopicID = topicId, QuestionType = item.Type, Total = item.Score };
            if (item.Type.IsRecording())
            {
                if (inline)
                    audio = Scoring.FromBase64(text);
                if (audio == null || audio.Length == 0)
                    throw ServerError.Refused("录音为空");
                answer.File = c.SaveFile(audio, ".wav");
                answer.Seconds = Scoring.AudioSeconds(audio);
                answer.Score = Scoring.Recording(answer.Seconds, question.AnswerTime, item.Score);
            }
            else if (item.Type == QuestionTypeV2.Choice || item.Type == QuestionTypeV2.ChoicePicture)
            {
                answer.UserAnswer = text;
                answer.Score = Scoring.Choice(item, text);
            }
            else
            {
                answer.UserAnswer = inline ? Scoring.TextOf(text) : text;
                answer.Score = item.Type == QuestionTypeV2.BlankFilling ? Scoring.Blanks(item, answer.UserAnswer) : Scoring.Written(item, answer.UserAnswer);
            }
            return log.Put(answer);
        }

        /// <summary>
        /// One answer per call, inline: choice answers as text, written answers and recordings as
        /// Base64 of their bytes.
        /// </summary>
        private static EmptyResponse Subject(Call c, SubjectRequest q)
        {
            var log = OpenLog(c, q.LogID);
            foreach (var item in q.Items ?? new SubjectRequest.SubmitExamItem[0])
                Mark(c, log, item.TopicID, item.UserAnswer, null, true);
            return new EmptyResponse();
        }

        private static Response SubmitHearWrite(Call c, SubmitHearWriteRequest q)
        {
            var log = OpenLog(c, q.LogID);
            foreach (var item in q.Items ?? new HearWriteAnswer[0])
            {
                var audio = string.IsNullOrEmpty(item.FileToken) ? null : SystemApi.Uploaded(c, item.FileToken);
                Mark(c, log, item.QuestionID, item.UserAnswer, audio, false);
            }
            return new Response();
        }

        private static GetUpFileTokenResponse UploadTicket(Call c, GetUpFileTokenRequest q)
        {
            c.State.FindLog(c.Me, q.LogId);
            return SystemApi.Ticket(c, q.FileName, 3);
        }

        private static TaskListResponse TaskLogList(Call c, TaskListRequest q)
        {
            var logs = c.State.LogsOf(c.Me, p => true).Reverse().ToList();
            return new TaskListResponse { TotalCount = logs.Count, Items = HomeworkApi.Page(logs, q.PageIndex, q.PageSize).Select(p => Results.LogItem(c, p)).ToArray() };
        }

        private static TaskViewResponse TaskSubjectView(Call c, TaskSubjectViewRequest q)
        {
            Subject subject;
            var paper = c.State.FindSubjectPaper(q.TaskId, out subject);
            var logs = c.State.LogsOf(c.Me, p => p.SubjectPaperID == paper.ID).ToList();
            return Results.View(c, logs, paper.Name, subject.Name, string.Empty, false, string.Empty);
        }

        private static TaskUserViewResponse TaskUserView(Call c, TaskUserViewRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogID);
            var paper = c.Content.Paper(log.ContentID);
            Func<QuestionItem, TaskUserViewTopic> topic = item =>
            {
                var answer = log.Answers.FirstOrDefault(p => p.TopicID == item.UniqueID);
                return new TaskUserViewTopic
                {
                    TopicID = item.UniqueID,
                    Total = item.Score,
                    UserAnswer = answer == null ? string.Empty : item.Type.IsRecording() ? c.UserFileUrl(answer.File) : answer.UserAnswer,
                    Score = answer == null ? 0 : answer.Score
                };
            };
            var groups = paper.Groups.Select(g => new TaskUserViewGroup
            {
                Topics = (g.ExamTopics ?? new List<Question>()).SelectMany(p => p.TopicInfoList).Select(topic).ToArray()
            }).ToArray();
            return new TaskUserViewResponse { Groups = groups, Topics = groups.SelectMany(g => g.Topics).ToArray() };
        }

        /// <summary>
        /// The analysis of an attempt is open once it is handed in.
        /// </summary>
        private static ResponseParAuth ParsingAuth(Call c, ParsingAuthRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogId);
            return log.EndTime > 0
                ? new ResponseParAuth { isAllow = true, Message = string.Empty }
                : new ResponseParAuth { isAllow = false, Message = "交卷后才能查看解析" };
        }

        /// <summary>
        /// Whether the homework (by its id) or practice paper (by its subject paper id) may be
        /// done again.
        /// </summary>
        private static ResponseParAuth ValiDataAuth(Call c, ValiDataAuthRequest q)
        {
            var hw = c.State.HomeworkOf(c.Me).FirstOrDefault(p => string.Equals(p.ID, q.TaskId, StringComparison.OrdinalIgnoreCase));
            bool locked, allowed;
            if (hw != null)
            {
                locked = c.State.IsLocked(c.Me, hw);
                allowed = hw.Restart && (ServerState.Now <= hw.EndTime || hw.MakeUp);
            }
            else
            {
                Guid id;
                Guid.TryParse(q.TaskId, out id);
                Subject subject;
                var paper = c.State.FindSubjectPaper(id, out subject);
                locked = c.State.IsLocked(c.Me, subject, paper);
                allowed = true;
            }
            if (locked)
                return new ResponseParAuth { isAllow = false, Message = "开通会员后可以重新练习", RejectCode = RejectCode.NonMember };
            if (!allowed)
                return new ResponseParAuth { isAllow = false, Message = "该作业不能重做", RejectCode = RejectCode.Unkown };
            return new ResponseParAuth { isAllow = true, Message = string.Empty };
        }

        /// <summary>
        /// The mark of one answered item; ID stays empty while nothing was handed in for it.
        /// </summary>
        private static TopicResponse CheckTopic(Call c, CheckTopicRequest q)
        {
            var log = c.State.FindLog(c.Me, q.LogID);
            var answer = log.Answers.Where(p => p.TopicID == q.UniqueID && (q.Type == TopicContentType.Unknown || p.ContentType == q.Type)).OrderBy(p => p.Time).LastOrDefault();
            if (answer == null)
                return new TopicResponse { ID = Guid.Empty, Status = ScoreStatus.待计分 };
            var total = answer.Total > 0 ? answer.Total : 100;
            return new TopicResponse { ID = answer.ID, Status = ScoreStatus.评分完成, Score = answer.Score, ScoreLevel = Scoring.Grade(answer.Score, total) };
        }

        private static TaskLogInfoListResponse TaskLogInfoList(Call c, TaskLogInfoListRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogID);
            return new TaskLogInfoListResponse
            {
                Data = log.Answers.OrderBy(p => p.Time).Select(p => new TaskLogInfoItem
                {
                    Id = p.ID,
                    UniqueID = p.TopicID,
                    Status = ScoreStatus.计分完成,
                    Score = p.Score,
                    ScoreText = Scoring.Grade(p.Score, p.Total > 0 ? p.Total : 100),
                    ContentType = p.ContentType
                }).ToArray()
            };
        }

        private static string Key(Question question, QuestionItem item)
        {
            switch (item.Type)
            {
                case QuestionTypeV2.Choice:
                case QuestionTypeV2.ChoicePicture:
                    var option = item.Answers?.ElementAtOrDefault(item.Correct);
                    return ((char)('A' + item.Correct)) + (option == null ? string.Empty : ". " + option);
                case QuestionTypeV2.Retell:
                    return item.ExampleContent;
                case QuestionTypeV2.Reading:
                    return string.IsNullOrEmpty(item.Title) ? question.AudioText : item.Title;
                default:
                    return string.Join(" / ", item.ExampleAnswer ?? new List<string>());
            }
        }

        private static PaperAnalysisResponse PaperAnalysis(Call c, PaperAnalysisRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogID);
            var paper = c.Content.Paper(log.ContentID);
            Func<QuestionItem, AnswerRecord> answerOf = item => log.Answers.FirstOrDefault(p => p.TopicID == item.UniqueID);
            var score = Results.Score(c, log);
            return new PaperAnalysisResponse
            {
                TaskName = log.Title,
                Title = log.Title,
                TotalScore = Results.Total(c, log),
                Score = score,
                UserScore = Scoring.Text(score),
                Name = c.Me.Name,
                LongTime = Results.Duration(log.Seconds),
                StartTime = log.StartTime,
                EndTime = log.EndTime,
                Status = log.EndTime > 0 ? LogStatus.已完成 : LogStatus.考试中,
                ShowScoreType = c.State.ResultShown(c.Me, ShowResultType.Enable),
                ShowAnalysisType = c.State.ResultShown(c.Me, ShowResultType.Detail),
                Groups = paper.Groups.Select((g, i) =>
                {
                    var items = (g.ExamTopics ?? new List<Question>()).SelectMany(p => p.TopicInfoList).ToList();
                    return new PaperAnalysisResponse.TaskGroupItem
                    {
                        ID = GroupId(log.ContentID, i),
                        Title = g.Title,
                        TotalScore = items.Sum(p => p.Score),
                        UserScore = items.Select(answerOf).Where(a => a != null).Sum(a => a.Score)
                    };
                }).ToArray(),
                Topics = Results.Items(paper).Select(p =>
                {
                    var item = p.Item2;
                    var answer = answerOf(item);
                    var recording = item.Type.IsRecording();
                    var got = answer == null ? 0 : answer.Score;
                    return new PaperAnalysisResponse.TaskTopicLog
                    {
                        LogInfoID = answer == null ? Guid.Empty : answer.ID,
                        TopicID = item.UniqueID,
                        ExampleAnswer = Key(p.Item1, item),
                        UserAnswer = answer == null ? string.Empty : recording ? c.UserFileUrl(answer.File) : answer.UserAnswer,
                        AnswerType = recording ? AnswerType.Audio : AnswerType.Text,
                        Score = got,
                        Total = item.Score,
                        Comment = answer == null ? "未作答" : got >= item.Score ? "回答正确" : recording ? "录音时长不足" : "回答错误",
                        Status = ScoreStatus.计分完成,
                        Chars = recording && answer != null ? Scoring.Chars(Key(p.Item1, item), got, item.Score) : null
                    };
                }).ToArray()
            };
        }

        /// <summary>
        /// Groups have no id in the package; the n-th group of a content keeps the same one.
        /// </summary>
        private static Guid GroupId(Guid contentId, int index)
        {
            var bytes = contentId.ToByteArray();
            bytes[15] ^= (byte)(index + 1);
            return new Guid(bytes);
        }

        /// <summary>
        /// Where an attempt goes on: the first item not yet answered.
        /// </summary>
        private static TaskLogPositionReponse TaskLogPosition(Call c, TaskLogPositionRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogID);
            var items = Results.Items(c.Content.Paper(log.ContentID)).ToList();
            var next = items.FirstOrDefault(p => !log.Answers.Any(a => a.TopicID == p.Item2.UniqueID));
            if (next == null || log.Answers.Count == 0)
                return new TaskLogPositionReponse();
            var questions = items.Select(p => p.Item1).Distinct().ToList();
            return new TaskLogPositionReponse { TopicId = next.Item2.UniqueID, TopicInfoId = next.Item2.UniqueID, QuestionIndex = questions.IndexOf(next.Item1) };
        }
    }
}

// Stand-in for the API server's result keeping: an attempt's score (the sum of its marks for a
// paper, the mean of its 0-100 marks over all its items for words, texts and read-aloud) and the
// attempt lists the client shows.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;

namespace ApiServer
{
    public static class Results
    {
        public static bool IsPaper(PaperType type)
        {
            return type != PaperType.Word && type != PaperType.Text && type != PaperType.ReadAloud;
        }

        public static IEnumerable<Tuple<Question, QuestionItem>> Items(PaperInfo paper)
        {
            return paper.Groups.SelectMany(g => g.ExamTopics ?? new List<Question>())
                .SelectMany(q => (q.TopicInfoList ?? new List<QuestionItem>()).Select(i => Tuple.Create(q, i)));
        }

        /// <summary>
        /// The items of a word, text or read-aloud attempt: each word at each stage, the sentences
        /// and the whole passage, or the read-aloud items.
        /// </summary>
        private static int ItemCount(Call c, TaskLog log)
        {
            switch (log.Type)
            {
                case PaperType.Word:
                    return WordTextApi.Steps(c, log).Count;
                case PaperType.Text:
                    return c.Content.Text(log.ContentID).TopicInfoList.Count + 1;
                default:
                    return c.Content.Read(log.ContentID).Items.Count;
            }
        }

        /// <summary>
        /// A paper's marks added up; for words, texts and read-aloud the mean over all the
        /// attempt's items, an unanswered item counting 0.
        /// </summary>
        public static decimal Score(Call c, TaskLog log)
        {
            if (IsPaper(log.Type))
                return log.Answers.Sum(p => p.Score);
            var count = Math.Max(ItemCount(c, log), log.Answers.Count);
            return count == 0 ? 0 : Math.Round(log.Answers.Sum(p => p.Score) / count, 1);
        }

        public static decimal Total(Call c, TaskLog log)
        {
            return IsPaper(log.Type) ? Items(c.Content.Paper(log.ContentID)).Sum(p => p.Item2.Score) : 100;
        }

        public static string Duration(long seconds)
        {
            return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
        }

        /// <summary>
        /// The attempts at one homework or practice paper, the best ended one marked.
        /// </summary>
        public static TaskViewResponse View(Call c, IList<TaskLog> logs, string paperName, string title, string timeShow, bool makeUp, string tip)
        {
            var ended = logs.Where(p => p.EndTime > 0).ToList();
            var best = ended.OrderByDescending(p => Score(c, p)).ThenBy(p => p.EndTime).FirstOrDefault();
            return new TaskViewResponse
            {
                Result = best == null ? "未完成" : Scoring.Text(Score(c, best)),
                Tip = tip,
                PaperName = paperName,
                Title = title,
                TimeShow = timeShow,
                IsMakeUp = makeUp,
                Logs = logs.Select(p => new TaskViewItem
                {
                    LogID = p.ID,
                    EndTime = p.EndTime,
                    Duration = Duration(p.Seconds),
                    Score = p.EndTime == 0 ? "未交卷" : Scoring.Text(Score(c, p)),
                    IsBest = p == best,
                    IsPractice = string.IsNullOrEmpty(p.HomeworkID)
                }).ToArray()
            };
        }

        public static UserTaskLogItem LogItem(Call c, TaskLog log)
        {
            Guid hwId;
            Guid.TryParse(log.HomeworkID, out hwId);
            return new UserTaskLogItem
            {
                ID = hwId,
                SubjectPaperId = log.SubjectPaperID,
                Type = log.Type,
                Status = log.EndTime > 0 ? "已完成" : "未完成",
                TaskLogID = log.ID,
                AssignTime = log.StartTime,
                PaperID = log.ContentID,
                PaperName = log.Title,
                Title = log.Title,
                EndTime = log.EndTime,
                UserScore = Score(c, log),
                UserScoreLevel = Scoring.Grade(Score(c, log), Total(c, log)),
                Log = new TaskLogModelItem { LogID = log.ID, EndTime = log.EndTime },
                UnitId = log.UnitID,
                PartId = log.PartID
            };
        }
    }
}

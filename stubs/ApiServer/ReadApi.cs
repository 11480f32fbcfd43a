// Stand-in for the API server's read-aloud and phonetic service: read-aloud items and their audio,
// phonetic symbols, recordings handed in by upload ticket (for an attempt's item, or a free symbol
// practice), their results (final at once: speech scoring is replaced by a score from the
// recording's length) and the read-aloud analysis.
using System;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;

namespace ApiServer
{
    public static class ReadApi
    {
        public class Topic
        {
            public string Title { get; set; }
            public string Phonetic { get; set; }
            public string Role { get; set; }
            public double Seconds { get; set; }
        }

        public static void Register(Router r)
        {
            r.Map<GetReadPackageRequest, GetReadPackageResponse>(GetReadPackage);
            r.Map<ViewSymbolRequest, HWItem.ReadSymbol>(ViewSymbol);
            r.Map<SubmitReadRequest, SubmitReadResponse>(SubmitRead);
            r.Map<CheckReadResultRequest, CheckWordResultResponse>((c, q) => Result(c, q.Id));
            r.Map<ReadAnalysisRequest, ReadAnalysisResponse>(ReadAnalysis);
            r.Map<GetAlphaUpFileTokenRequest, GetUpFileTokenResponse>((c, q) => SystemApi.Ticket(c, q.FileName, 2));
            r.Map<SubmitAlphaRequest, SubmitAlphaResponse>(SubmitAlpha);
            r.Map<CheckAlphaResultRequest, CheckAlphaResultResponse>(CheckAlphaResult);
        }

        /// <summary>
        /// A phonetic symbol with its media addresses, or null.
        /// </summary>
        public static HWItem.ReadSymbol Symbol(Call c, string id)
        {
            var s = c.State.Symbols.FirstOrDefault(p => p.Id == id);
            if (s == null)
                return null;
            return new HWItem.ReadSymbol
            {
                Id = s.Id,
                Title = s.Title,
                Audio = c.Url(s.Audio),
                Intro = s.Intro,
                Skill = s.Skill,
                Files = (s.Files ?? new HWItem.ReadSymbolFile[0]).Select(f => new HWItem.ReadSymbolFile { Type = f.Type, Title = f.Title, Desc = f.Desc, Thumb = c.Url(f.Thumb), Source = c.Url(f.Source) }).ToArray()
            };
        }

        private static HWItem.ReadSymbol ViewSymbol(Call c, ViewSymbolRequest q)
        {
            var symbol = Symbol(c, q.Key);
            if (symbol == null)
                throw ServerError.NotFound("音标");
            return symbol;
        }

        /// <summary>
        /// The read-aloud items of a content; each audio address ends in the item's own id.
        /// </summary>
        private static GetReadPackageResponse GetReadPackage(Call c, GetReadPackageRequest q)
        {
            var read = c.Content.Read(q.Id);
            return new GetReadPackageResponse
            {
                Title = read.Title,
                Data = read.Items.Select(p => new ReadContentItem
                {
                    Id = p.Id,
                    Text = p.Text,
                    Desc = p.Desc,
                    Audio = c.Url("files/content/" + q.Id + "/" + p.Audio),
                    Phonetic = p.Phonetic,
                    PronType = p.PronType,
                    Type = p.Type,
                    Points = p.Points
                }).ToArray()
            };
        }

        /// <summary>
        /// The item of an attempt's content that an answer is for, with the length its recording
        /// should have.
        /// </summary>
        public static Topic FindTopic(Call c, TaskLog log, Guid id)
        {
            Topic topic = null;
            switch (log.Type)
            {
                case PaperType.Word:
                    var word = c.Content.Word(log.ContentID).Parts.SelectMany(p => p.Words).FirstOrDefault(w => w.ID == id);
                    if (word != null)
                        topic = new Topic { Title = word.Title, Phonetic = word.Phonetic, Seconds = c.Content.PackageAudioSeconds(log.ContentID, word.Audio) };
                    break;
                case PaperType.Text:
                    var text = c.Content.Text(log.ContentID);
                    var sentence = text.TopicInfoList.FirstOrDefault(p => p.UniqueID == id);
                    if (id == text.UniqueID)
                        topic = new Topic { Title = text.AudioText, Seconds = c.Content.PackageAudioSeconds(log.ContentID, text.AudioPath) };
                    else if (sentence != null)
                        topic = new Topic { Title = sentence.Title, Role = sentence.Role, Seconds = c.Content.PackageAudioSeconds(log.ContentID, sentence.Audio) };
                    break;
                case PaperType.ReadAloud:
                    var item = c.Content.Read(log.ContentID).Items.FirstOrDefault(p => p.Id == id);
                    if (item != null)
                        topic = new Topic { Title = item.Text, Phonetic = item.Phonetic, Seconds = c.Content.PackageAudioSeconds(log.ContentID, item.Audio) };
                    break;
                default:
                    var found = Results.Items(c.Content.Paper(log.ContentID)).FirstOrDefault(p => p.Item2.UniqueID == id);
                    if (found != null)
                        topic = new Topic { Title = found.Item2.Title, Seconds = found.Item1.AnswerTime };
                    break;
            }
            if (topic == null)
                throw ServerError.NotFound("题目");
            return topic;
        }

        public static AnswerRecord FindAnswer(Call c, string id, out TaskLog log)
        {
            Guid answerId;
            Guid.TryParse(id, out answerId);
            log = c.State.LogsOf(c.Me, p => p.Answers.Any(a => a.ID == answerId)).FirstOrDefault();
            if (log == null)
                throw ServerError.NotFound("作答");
            return log.Answers.First(a => a.ID == answerId);
        }

        private static SubmitReadResponse SubmitRead(Call c, SubmitReadRequest q)
        {
            var log = TaskApi.OpenLog(c, q.LogId);
            var audio = SystemApi.Uploaded(c, q.FileToken);
            return new SubmitReadResponse { Id = WordTextApi.Recording(c, log, q.ReadID, TopicContentType.Audio, audio).ID.ToString() };
        }

        /// <summary>
        /// The result of a recorded word, sentence or read-aloud item; its Id is the item's id,
        /// which the client files the result under.
        /// </summary>
        public static CheckWordResultResponse Result(Call c, string answerId)
        {
            TaskLog log;
            var answer = FindAnswer(c, answerId, out log);
            var topic = FindTopic(c, log, answer.TopicID);
            return new CheckWordResultResponse
            {
                Id = answer.TopicID.ToString(),
                Result = Scoring.Grade(answer.Score, 100),
                Score = answer.Score,
                Status = ScoreStatus.计分完成,
                ShowScoreType = c.State.ScoreShown(c.Me),
                ShowPronType = c.State.ScoreShown(c.Me),
                Data = new WordAnalysisItem
                {
                    Title = topic.Title,
                    Phonetic = topic.Phonetic,
                    Level = Scoring.Level(answer.Score, 100),
                    // A read-aloud item's sound is the phonetic symbol its content trains.
                    Phonemes = log.Type != PaperType.ReadAloud ? new PhonemeItem[0] : new[] { Symbol(c, c.Content.Read(log.ContentID).SymbolID) }
                        .Where(p => p != null).Select(p => new PhonemeItem { Key = p.Id, Text = p.Title, Color = Scoring.Color(answer.Score, 100) }).ToArray(),
                    Chars = Scoring.Chars(topic.Title, answer.Score, 100),
                    PhoneticChars = Scoring.Chars(topic.Phonetic, answer.Score, 100)
                }
            };
        }

        private static ReadAnalysisResponse ReadAnalysis(Call c, ReadAnalysisRequest q)
        {
            var log = c.State.FindLog(c.Me, q.LogId);
            var read = c.Content.Read(log.ContentID);
            // The reading window's answer card hands the attempt in by asking for its analysis.
            if (log.EndTime == 0)
            {
                log.EndTime = ServerState.Now;
                log.Duration = log.EndTime - log.StartTime;
            }
            return new ReadAnalysisResponse
            {
                UserName = c.Me.Name,
                Title = read.Title,
                Content = string.Join(" ", read.Items.Select(p => p.Text)),
                Status = log.EndTime > 0 ? LogStatus.已完成 : LogStatus.考试中,
                ShowScoreType = c.State.ResultShown(c.Me, ShowResultType.Enable),
                Result = Scoring.Text(Results.Score(c, log)),
                Duration = Results.Duration(log.Seconds),
                Count = read.Items.Count,
                Data = read.Items.Select(p => new ReadAnalysisResponse.ReadItem
                {
                    Text = p.Text,
                    Items = log.Answers.Where(a => a.TopicID == p.Id).Select(a => new ReadAnalysisResponse.Item
                    {
                        Type = a.ContentType,
                        UserAnswer = c.UserFileUrl(a.File),
                        Result = Scoring.Grade(a.Score, 100),
                        Status = LogStatus.已完成,
                        Details = Scoring.Chars(p.Text, a.Score, 100),
                        Points = p.Points
                    }).ToArray()
                }).ToArray()
            };
        }

        /// <summary>
        /// A free practice of one phonetic symbol (numbered), outside any attempt.
        /// </summary>
        private static SubmitAlphaResponse SubmitAlpha(Call c, SubmitAlphaRequest q)
        {
            var symbol = c.State.Symbols.FirstOrDefault(p => p.Id == q.Id.ToString());
            if (symbol == null)
                throw ServerError.NotFound("音标");
            var answer = c.State.AlphaAnswers.FirstOrDefault(p => p.FileToken == q.FileToken && p.StudentID == c.Me.ID);
            if (answer == null)
            {
                var seconds = Scoring.AudioSeconds(SystemApi.Uploaded(c, q.FileToken));
                var expected = Scoring.AudioSeconds(c.Content.Served(symbol.Audio));
                answer = new AlphaAnswer { ID = Guid.NewGuid().ToString(), StudentID = c.Me.ID, SymbolID = q.Id, FileToken = q.FileToken, Seconds = seconds, Score = Scoring.Recording(seconds, expected, 100) };
                c.State.AlphaAnswers.Add(answer);
            }
            return new SubmitAlphaResponse { Id = answer.ID };
        }

        private static CheckAlphaResultResponse CheckAlphaResult(Call c, CheckAlphaResultRequest q)
        {
            var answer = c.State.AlphaAnswers.FirstOrDefault(p => p.ID == q.Id && p.StudentID == c.Me.ID);
            if (answer == null)
                throw ServerError.NotFound("作答");
            return new CheckAlphaResultResponse { Id = answer.ID, Result = Scoring.Grade(answer.Score, 100), Status = ScoreStatus.计分完成, ShowScoreType = c.State.ResultShown(c.Me, ShowResultType.Enable) };
        }
    }
}

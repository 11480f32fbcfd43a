/*
 * Holds the current read package and the task log it belongs to, and routes this package's answers
 * through HwAnswerResolver, keyed by that log id and each content id. GetContents must run first,
 * because it sets taskLogId and PaperInfo, which the caching, lookup and progress methods all use.
 * Answers are stored as Audio-type details. Their analysis is kept as JSON, which GetAnswer turns
 * back into a CheckWordResultResponse.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.Exam;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class ExamReadManager : SingletonClass<ExamReadManager>
    {
        public ReadPaperInfo PaperInfo;
        public Guid taskLogId { get; private set; }

        //获取训练内容
        public void GetContents(Guid contentId, Guid logId)
        {
            if (contentId == Guid.Empty) throw new InstanceNotExistsException();
            // The log id is stored before the request. If no response comes back, taskLogId still
            // changes while PaperInfo keeps the previous package.
            taskLogId = logId;
            var req = new GetReadPackageRequest() { Id = contentId };
            GetReadPackageResponse resp = req.Do();
            if (resp == null) return;
            this.PaperInfo = new ReadPaperInfo
            {
                Title = resp.Title,
                Items = resp.Data.Select(p => new ReadContent
                {
                    Id = p.Id,
                    Text = p.Text,
                    Desc = p.Desc,
                    AudioPath = p.Audio,
                    Phonetic = p.Phonetic,
                    PronType = p.PronType,
                    Type = p.Type,
                    Points = p.Points,
                }).ToArray()
            };
        }

        /// <summary>
        /// 同步答题分析信息
        /// </summary>
        public void SyncAnswerAnalysis(CheckWordResultResponse resp)
        {
            if (resp == null) return;
            // A response id that is not a GUID falls back to Guid.Empty, and the analysis is then
            // dropped.
            var contentId = resp.Id.TryParse(Guid.Empty);
            if (contentId == Guid.Empty) return;

            HwAnswerResolver.Instance.UpdateAnalysis(taskLogId, contentId, TopicContentType.Audio, resp);
        }

        /// <summary>
        /// 缓存用户答题信息
        /// </summary>
        public void CacheUserAnswer(string contentId, string answer)
        {
            Guid id = contentId.TryParse(Guid.Empty);
            if (id == Guid.Empty) return;
            // Guid.Empty is passed as the answer id. Content ids that do not parse fall back to
            // Guid.Empty and are skipped silently by the check above.
            HwAnswerResolver.Instance.CompleteDetail_Word(taskLogId, id, TopicContentType.Audio, Guid.Empty, answer);
        }

        /// <summary>
        /// 获取用户答题信息
        /// </summary>
        public Model.QueueAnswer GetUserAnswer(Guid id)
        {
            if (id == Guid.Empty) return null;
            return HwAnswerResolver.Instance.GetAnswerDetail(taskLogId, id);
        }

        /// <summary>
        /// 获取闪词笔记成绩
        /// </summary>
        public CheckWordResultResponse GetAnswer(Guid id)
        {
            if (id == Guid.Empty) return null;
            var answer = HwAnswerResolver.Instance.GetAnswerDetail(taskLogId, id);
            // Analysis holds the serialized result stored through SyncAnswerAnalysis; when there
            // is no stored detail, the result is null.
            if (answer != null)
                return JsonConvert.DeserializeObject<CheckWordResultResponse>(answer.Analysis);
            return null;
        }

        public CompleteRate GetRate()
        {
            if (taskLogId == Guid.Empty) return CompleteRate.None;
            var list = HwAnswerResolver.Instance.GetAnswerDetails(taskLogId);
            if (list == null || list.Count == 0) return CompleteRate.None;
            // Progress compares the number of stored details with the number of package items: 3
            // details for 5 items is Ing, and 5 for 5 is Complete. PaperInfo must be loaded,
            // because its item count is read here.
            if (list.Count != PaperInfo.Items.Length) return CompleteRate.Ing;
            return CompleteRate.Complete;
        }
    }

    /// <summary>
    /// 当前闪词
    /// </summary>
    public class CurrWordInfo
    {
        public Guid Id { get; set; }
        public int Index { get; set; }
        public int GroupIndex { get; set; }
        public TopicContentType Type { get; set; }
        public Core.View.WordQuestionVo Vo { get; set; }
    }

    /// <summary>
    /// 生词成绩结果选项
    /// </summary>
    public class WordAnalysisOption
    {
        public Guid Id { get; set; }
        public TopicContentType Type { get; set; }
        public Guid AnswerId { get; set; }
        public string UserAnswer { get; set; }
        public CheckWordResultResponse Analysis { get; set; }
    }
}

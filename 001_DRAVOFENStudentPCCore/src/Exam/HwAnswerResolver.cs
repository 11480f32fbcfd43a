/*
 * Stores a student's answers locally, with one record per task log and one detail row per content
 * ID and answer type, and reads them back as answer objects. Writes go through SaveDetail. Under
 * one lock, it creates the log's record if needed, finds or creates the matching row, stamps its
 * edit time, applies the caller's change and writes the row. Reads only see rows that are not
 * marked deleted, so ClearAnswers hides answers without removing them. Reads do not take the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Exam
{
    /// <summary>
    /// 本地答案存储：每个任务日志一条记录，每道题每种作答类型一条明细
    /// </summary>
    public class HwAnswerResolver : SingletonClass<HwAnswerResolver>
    {
        /// <summary>
        /// Keeps save and clear from interleaving, so that two threads cannot both find no row and
        /// insert duplicates for the same content and type. It covers this instance only.
        /// </summary>
        private readonly object m_Lock = new object();

        /// <summary>
        /// 按日志ID（文本）取该日志的记录与全部答案，没有记录时返回 null
        /// </summary>
        public TaskLogAnswer GetAnswer(string key)
        {
            Guid logId = key.TryParse(Guid.Empty);
            // Guid.Empty counts as no log, so nothing is queried for it.
            if (logId == Guid.Empty) return null;
            var record = TaskRecordDao.Instance.GetByLogId(logId);
            if (record == null) return null;
            return new TaskLogAnswer
            {
                TaskId = record.HwId,
                Title = record.Title,
                Content = record.Name,
                LogId = record.LogId,
                StartTime = record.StartTime,
                EndTime = record.EndTime,
                Type = record.Type,
                Status = record.Status,
                Progress = record.Progress,
                Data = GetAnswerDetails(logId)
            };
        }

        /// <summary>
        /// 取一道题的答案（同一题有多条时取最近编辑的一条）
        /// </summary>
        public Model.QueueAnswer GetAnswerDetail(Guid logId, Guid id)
        {
            // Loads every live row of the log and filters in memory across all answer types. The
            // row edited last wins. Ties keep the order the DAO returned, because
            // OrderByDescending is stable.
            var detail = TaskRecordDetailDao.Instance.GetByLogId(logId)
                .Where(p => p.ContentId == id)
                .OrderByDescending(p => p.EditTime)
                .FirstOrDefault();
            return detail == null ? null : ToAnswer(detail);
        }

        /// <summary>
        /// 取日志下的全部答案
        /// </summary>
        public List<Model.QueueAnswer> GetAnswerDetails(Guid logId)
        {
            return TaskRecordDetailDao.Instance.GetByLogId(logId).Select(ToAnswer).ToList();
        }

        /// <summary>
        /// 保存评分结果（JSON）到答案的解析
        /// </summary>
        public void UpdateAnalysis(Guid logId, Guid contentId, TopicContentType type, CheckWordResultResponse analysis)
        {
            // Stores the whole analysis as JSON and also copies its Result into a separate column.
            // A null analysis stores the JSON text null and a null result. The row is created if
            // it is missing, so an analysis can arrive before the answer.
            SaveDetail(logId, contentId, type, p =>
            {
                p.Analysis = JsonConvert.SerializeObject(analysis);
                p.Result = analysis?.Result;
            });
        }

        /// <summary>
        /// 保存单词、跟读的作答，作答后视为已提交
        /// </summary>
        public void CompleteDetail_Word(Guid logId, Guid id, TopicContentType type, Guid answerId, string answer)
        {
            // The answer and the submitted flag are written in the same save.
            SaveDetail(logId, id, type, p =>
            {
                p.AnswerId = answerId;
                p.UserAnswer = answer;
                p.IsSubmit = true;
            });
        }

        /// <summary>
        /// 清除日志下的全部答案（标记删除）
        /// </summary>
        public void ClearAnswers(Guid logId)
        {
            lock (m_Lock)
            {
                var details = TaskRecordDetailDao.Instance.GetByLogId(logId);
                foreach (var detail in details)
                    detail.IsDelete = true;
                // Skips the write when the log has no live rows. The log's record row is left in
                // place.
                if (details.Length > 0)
                    TaskRecordDetailDao.Instance.InsertOrUpdate(details);
            }
        }

        /// <summary>
        /// Stamps EditTime before it calls change, so the change may still override that stamp. For
        /// example, UpdateAnalysis followed by CompleteDetail_Word with the same log, content and
        /// type updates one row twice instead of adding a second row.
        /// </summary>
        private void SaveDetail(Guid logId, Guid contentId, TopicContentType type, Action<RecordDetailPo> change)
        {
            if (logId == Guid.Empty || contentId == Guid.Empty) return;
            lock (m_Lock)
            {
                var now = DateTime.Now;
                var record = GetOrCreateRecord(logId, now);
                // Rows marked deleted are not loaded, so a save after ClearAnswers inserts a fresh
                // row instead of reviving the old one.
                var detail = TaskRecordDetailDao.Instance.GetByLogId(logId)
                    .FirstOrDefault(p => p.ContentId == contentId && p.Type == (int)type);
                if (detail == null)
                {
                    detail = new RecordDetailPo
                    {
                        LogId = logId,
                        RecordId = record.Id,
                        ContentId = contentId,
                        Type = (int)type,
                        CreateTime = now
                    };
                    detail.EditTime = now;
                    change(detail);
                    TaskRecordDetailDao.Instance.Insert(detail);
                }
                else
                {
                    detail.EditTime = now;
                    change(detail);
                    TaskRecordDetailDao.Instance.InsertOrUpdate(detail);
                }
            }
        }

        /// <summary>
        /// Returns the log's record, or inserts a minimal record holding only the log ID and the
        /// start and edit times, which leaves the title, status and other fields at their defaults.
        /// Callers hold m_Lock, so two saves cannot both insert a record for the same log.
        /// </summary>
        private RecordPo GetOrCreateRecord(Guid logId, DateTime now)
        {
            var record = TaskRecordDao.Instance.GetByLogId(logId);
            if (record != null) return record;
            TaskRecordDao.Instance.Insert(new RecordPo { LogId = logId, StartTime = now, EditTime = now });
            // The id is assigned by the database, so the row is read again.
            return TaskRecordDao.Instance.GetByLogId(logId);
        }

        /// <summary>
        /// Key is the row's database id as text, and the stored int type is cast back to
        /// TopicContentType.
        /// </summary>
        private static Model.QueueAnswer ToAnswer(RecordDetailPo p)
        {
            return new Model.QueueAnswer
            {
                Key = p.Id.ToString(),
                LogId = p.LogId,
                Type = p.PaperType,
                Id = p.ContentId,
                ParentId = p.ParentId,
                No = p.No,
                Total = p.TotalScore,
                UserAnswer = p.UserAnswer,
                Result = p.Result,
                TopicType = (TopicContentType)p.Type,
                IsSubmited = p.IsSubmit,
                // An answer not scored yet has no analysis: JSON null, as callers read it as JSON.
                Analysis = p.Analysis ?? JsonConvert.SerializeObject(null),
                AnswerId = p.AnswerId
            };
        }
    }
}

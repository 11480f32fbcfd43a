/*
 * Turns a student's answer into a QueueAnswer and routes it to submission. The QuestionType
 * overload always queues. The TopicContentType overload sends recording answers at once through
 * SyncSaveAnswer and queues the rest. Queued answers get the current task's log id and paper type
 * and go onto AnswerSubmitter under a lock. SyncSaveAnswer opens the recorded file or serialises
 * the answer, then passes it to ExamTextManager or WordManager by paper type. Every path except
 * SyncSaveAnswer needs ExamManager's CurrentTaskInfo.
 */
using System;
using System.Text;
using DRAVOFEN.Student.PC.Model;
using Newtonsoft.Json;
using System.IO;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    /// <summary>
    /// 题答案管理
    /// </summary>
    public class ExamAnswerManager : SingletonClass<ExamAnswerManager>
    {
        /// <summary>
        /// The queue that SaveAnswer(QueueAnswer) feeds; the setter is private and nothing in this
        /// class replaces it.
        /// </summary>
        public AnswerSubmitter AnswerSubmitter { get; private set; } = new AnswerSubmitter();

        private readonly object m_Lock = new object();
        /// <summary>
        /// 保存答案
        /// </summary>
        /// <param name="id"></param>
        /// <param name="qType"></param>
        /// <param name="no"></param>
        /// <param name="total"></param>
        /// <param name="answer"></param>
        public void SaveAnswer(Guid id, QuestionType qType, int no, decimal total, object answer)
        {
            // An empty id gives the answer nothing to attach to, so it is dropped silently.
            if (id == Guid.Empty) return;
            var item = new QueueAnswer
            {
                Id = id,
                IsRecording = qType.IsRecording(),
                No = no,
                Total = total,
                UserAnswer = answer,
                QuestionType = qType
            };

            // LogId and Type are left unset here; SaveAnswer(QueueAnswer) fills them from the
            // current task before queueing.
            SaveAnswer(item);
        }

        /// <summary>
        /// 保存答案
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tcType"></param>
        /// <param name="no"></param>
        /// <param name="answer"></param>
        /// <param name="score"></param>
        public void SaveAnswer(Guid id, TopicContentType tcType, int no, object answer, decimal score = 0)
        {
            if (id == Guid.Empty) return;
            var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            // Without a running task there is no log id or paper type to attach, so nothing is
            // saved.
            if (taskInfo == null) return;

            // Total is fixed at 10 for this overload. UserScore carries the caller's score; on the
            // synchronous path only WordSpell forwards it.
            var item = new QueueAnswer
            {
                Id = id,
                IsRecording = tcType.IsRecording(),
                No = no,
                Total = 10,
                UserAnswer = answer,
                UserScore = score,
                TopicType = tcType,
                Type = taskInfo.PaperType,
                LogId = taskInfo.TaskLogID
            };

            // Recordings go straight to submission instead of the queue; everything else is
            // enqueued.
            if (item.IsRecording)
            {
                SyncSaveAnswer(item);
            }
            else
            {
                SaveAnswer(item);
            }
        }

        /// <summary>
        /// 同步提交，录音部分采用
        /// </summary>
        /// <param name="item"></param>
        /// <exception cref="System.Exception"></exception>
        public void SyncSaveAnswer(QueueAnswer item)
        {
            bool isRecording = item.IsRecording;
            if (isRecording)
            {
                // A recording answer is a file path; a null or blank path means nothing was
                // recorded, so the call returns.
                if (item.UserAnswer == null || string.IsNullOrWhiteSpace(item.UserAnswer.ToString()))
                    return;
            }
            // The answer's string form becomes FileName; for a recording it is also the path
            // opened below.
            string fileName = item.UserAnswer.ToString();

            Stream file = null;
            if (isRecording)
            {
                // FileShare.ReadWrite lets the open succeed even while another handle still has
                // the file open for reading or writing.
                file = new FileStream(item.UserAnswer.ToString(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            }
            else if (item.UserAnswer != null)
            {
                // A non-recording answer is serialised to JSON and encoded as UTF-8 without a byte
                // order mark, giving an in-memory body.
                file = new MemoryStream(new UTF8Encoding(false).GetBytes(JsonConvert.SerializeObject(item.UserAnswer)));
            }
            // TopicType.Value throws InvalidOperationException when TopicType is null; items built
            // by the TopicContentType overload always have it set.
            Answer answer = new Answer()
            {
                LogId = item.LogId,
                Id = item.Id,
                FileName = fileName,
                Content = file,
                TopicType = item.TopicType.Value
            };
            try
            {
                // Only VocabularyV3 and WordSpell papers are submitted here; for any other paper
                // type the answer is built but not sent.
                if (item.Type == PaperType.VocabularyV3)
                {
                    SingletonClass<ExamTextManager>.Instance.SubmitTopic(answer);
                }
                else if (item.Type == PaperType.WordSpell)
                {
                    answer.UserScore = item.UserScore;
                    SingletonClass<WordManager>.Instance.SubmitWord(answer);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public void SaveAnswer(QueueAnswer ans)
        {
            var taskInfo = SingletonClass<ExamManager>.Instance.CurrentTaskInfo;
            if (taskInfo == null) return;
            // Recording answers with no file path are dropped before the lock is taken.
            if (ans.IsRecording)
            {
                if (ans.UserAnswer == null || string.IsNullOrWhiteSpace(ans.UserAnswer.ToString()))
                    return;
            }

            // Read once here and stamped onto the answer inside the lock below, together with the
            // enqueue.
            var logId = taskInfo.TaskLogID;
            var type = taskInfo.PaperType;
            //设置锁，防止换线程进行写入答案时，跳转下一题，会有答案为空情况
            lock (m_Lock)
            {
                if (AnswerSubmitter != null)
                {
                    ans.LogId = logId;
                    ans.Type = type;
                    AnswerSubmitter.Enqueue(ans);
                }
            }
        }
    }
}

/*
 * Submits queued answers one at a time on a background task that lives as long as the object.
 * Enqueue adds items and counts them. The loop peeks at the head, hands it to Submit, and dequeues
 * it only after Submit returns, so a failed item stays at the head and is retried in order. On
 * failure the Error event lets a handler choose retry, skip or stop, and Dispose cancels the loop.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 答案提交器
    /// </summary>
    public class AnswerSubmitter : IDisposable
    {
        /// <summary>
        /// 队列加入的总个数累计
        /// </summary>
        private int m_TotalCount;
        /// <summary>
        /// 队列
        /// </summary>
        private ConcurrentQueue<QueueAnswer> m_Queue;
        /// <summary>
        /// 停止标记
        /// </summary>
        private CancellationTokenSource m_CancellationSource;
        /// <summary>
        /// 循环间隔，单位为毫秒
        /// </summary>
        private const int LOOP_INTERVAL = 2000;

        private Encoding m_Encoding;

        public AnswerSubmitter()
        {
            m_Encoding = new UTF8Encoding(false);
            m_Queue = new ConcurrentQueue<QueueAnswer>();
            m_CancellationSource = new CancellationTokenSource();

            // The token passed here only keeps the task from starting if it is already cancelled;
            // later cancellation is seen by the while check at the top of each pass.
            Task.Factory.StartNew(() =>
            {
                while (!m_CancellationSource.IsCancellationRequested)
                {
                    QueueAnswer item;
                    if (m_Queue.TryPeek(out item))
                    {
                        try
                        {
                            Submit(item);
                            // The item is dequeued only after Submit succeeds, and items Submit
                            // returns early on also count as submitted.
                            m_Queue.TryDequeue(out item);
                        }
                        catch (Exception ex)
                        {
                            //重试或忽略。
                            var eve = new AnswerSubmitErrorEventArgs { Exception = ex, Result = AnswerSubmitErrorResult.Retry };
                            // Result defaults to Retry and a handler may change it. Abort ends the
                            // loop for good, so later Enqueue calls still queue items that are
                            // never sent. Ignore drops the head item.
                            Error?.Invoke(this, eve);

                            switch (eve.Result)
                            {
                                case AnswerSubmitErrorResult.Abort:
                                    return;

                                case AnswerSubmitErrorResult.Ignore:
                                    m_Queue.TryDequeue(out item);
                                    break;

                                default:
                                    break;
                            }

                            // Each failure waits 2000 ms before the next attempt, whatever the
                            // handler chose.
                            Thread.Sleep(LOOP_INTERVAL);
                        }
                    }
                    else
                    {
                        //取消提交一直挂起，为了下次的提交不在另分配新线程，才没有结束循环的。
                        Thread.Sleep(LOOP_INTERVAL);
                    }
                }
            }, m_CancellationSource.Token);
        }

        /// <summary>
        /// 总的答案数（包括已经提交和未提交的）
        /// </summary>
        public int TotalCount
        {
            get { return m_TotalCount; }
        }

        /// <summary>
        /// 已经提交的答案的个数
        /// </summary>
        public int SubmitedCount
        {
            // Example: 5 items enqueued with 2 still queued gives 3. The value comes from the
            // queue length, so a skipped item counts as submitted.
            get { return m_TotalCount - m_Queue.Count; }
        }

        /// <summary>
        /// 错误发生
        /// </summary>
        public event EventHandler<AnswerSubmitErrorEventArgs> Error;

        /// <summary>
        /// 答案提交
        /// </summary>
        /// <param name="item"></param>
        private void Submit(QueueAnswer item)
        {
            bool isRecording = item.IsRecording;
            if (isRecording == true)
            {
                // A recording with a null or blank path is skipped without sending; Submit returns
                // normally, so the loop dequeues it.
                if (item.UserAnswer == null || string.IsNullOrWhiteSpace(item.UserAnswer.ToString()))
                    return;
            }

            string fileName = string.Empty;
            Stream fileStream = null;
            if (isRecording)
            {
                // For recordings UserAnswer is a file path, and a path that does not exist is also
                // skipped silently.
                if (File.Exists(item.UserAnswer.ToString()))
                {
                    fileName = item.UserAnswer.ToString();
                    fileStream = File.OpenRead(item.UserAnswer.ToString());
                }
                else
                    return;
            }
            else
            {
                // Text answers are sent as the UTF-8 bytes, without a byte order mark, of
                // UserAnswer.ToString(); a null answer leaves Content null.
                if (item.UserAnswer != null)
                    fileStream = new MemoryStream(m_Encoding.GetBytes(item.UserAnswer.ToString()));
            }

            Answer answer = new Answer
            {
                LogId = item.LogId,
                Id = item.Id
            };

            answer.FileName = fileName;
            answer.Content = fileStream;

            try
            {
                // The paper type picks the manager. QuestionType or TopicType must be set for the
                // matching branch, since .Value on an empty nullable throws
                // InvalidOperationException. Any other type sends nothing but is still dequeued.
                if (item.Type == PaperType.RotationZero || item.Type == PaperType.StandAlone)
                {
                    answer.No = item.No;
                    answer.Score = item.Total;
                    answer.QuestType = item.QuestionType.Value;
                    TaskManager.Instance.SubjectTopic(answer);
                }
                else if (item.Type == PaperType.TextReview)
                {
                    answer.TopicType = item.TopicType.Value;
                    ExamTextManager.Instance.SubmitTopic(answer);
                }
                else if (item.Type == PaperType.Word)
                {
                    answer.TopicType = item.TopicType.Value;
                    answer.UserScore = item.UserScore;
                    WordManager.Instance.SubmitWord(answer);
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                // The content stream is closed once the manager call returns, on success or
                // failure.
                fileStream?.Close();
            }
        }

        public void Enqueue(params QueueAnswer[] arr)
        {
            if (arr == null)
                return;

            foreach (var q in arr)
            {
                m_Queue.Enqueue(q);
                // A null array is ignored. Each item raises the running total atomically, and the
                // total is never lowered.
                Interlocked.Increment(ref m_TotalCount);
            }
        }

        public void Dispose()
        {
            // Cancelling does not interrupt a running Submit or sleep; the loop stops at its next
            // check, up to 2000 ms later when idle.
            m_CancellationSource.Cancel();
        }
    }
}

/*
 * One answer entry in a task log. It links a log, a task type, a content ID and a parent ID with
 * the user's answer, score, grading result, analysis and submit flag. IsRecording is computed from
 * QuestionType or TopicType and is not stored.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 答案（对于日志明细）
    /// </summary>
    public class QueueAnswer
    {
        public string Key { get; set; }

        /// <summary>
        /// 日志ID
        /// </summary>
        public Guid LogId { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 课文/作文/跟读/听力ID(试卷ID 或 课文ID 或 作文题目ID)
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 父ID
        /// </summary>
        public Guid ParentId { get; set; }

        /// <summary>
        /// 是否需要录音
        /// </summary>
        public bool IsRecording
        {
            get
            {
                // QuestionType takes precedence: once it has a value, TopicType is never checked.
                // For example, QuestionType 听后选择 with TopicType Reading still returns false.
                if (QuestionType.HasValue)
                {
                    switch (QuestionType.Value)
                    {
                        case Model.QuestionType.听后回答:
                        case Model.QuestionType.转述信息:
                        case Model.QuestionType.短文朗读:
                        // 单词朗读 counts as recording here, while the QuestionType IsRecording
                        // extension leaves it out.
                        case Model.QuestionType.单词朗读:
                            return true;
                        default:
                            return false;
                    }
                }
                // Reached only when QuestionType is null, and it accepts the same four topic kinds
                // as the TopicContentType IsRecording extension.
                if (TopicType.HasValue)
                {
                    switch (TopicType.Value)
                    {
                        case TopicContentType.Reading:
                        case TopicContentType.Recite:
                        case TopicContentType.TextReading:
                        case TopicContentType.TextTalk:
                            return true;
                        default:
                            return false;
                    }
                }
                // When both types are null, no recording is needed.
                return false;
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// 总分
        /// </summary>
        public decimal Total { get; set; }

        /// <summary>
        /// 用户选择答案
        /// </summary>
        public object UserAnswer { get; set; }

        /// <summary>
        /// 用户得分
        /// </summary>
        public decimal UserScore { get; set; }

        /// <summary>
        /// 批改结果
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public QuestionType? QuestionType { get; set; }

        /// <summary>
        /// 课文/短文
        /// </summary>
        public TopicContentType? TopicType { get; set; }

        /// <summary>
        /// 是否已提交（下一题/提交成功后认为已提交）
        /// </summary>
        public bool IsSubmited { get; set; }

        /// <summary>
        /// 解析信息
        /// </summary>
        public string Analysis { get; set; }

        /// <summary>
        /// 答案之ID
        /// </summary>
        public Guid AnswerId { get; set; }
    }
}

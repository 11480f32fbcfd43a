/*
 * Data for one answer waiting in AnswerSubmitter's queue, plus the event arguments that its Error
 * event passes to handlers.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core
{
    public class QueueAnswer
    {
        public Guid LogId { get; set; }

        public PaperType Type { get; set; }

        public Guid Id { get; set; }

        public bool IsRecording { get; set; }

        public int No { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Holds a file path when IsRecording is set, otherwise the answer itself; both are read
        /// through ToString().
        /// </summary>
        public object UserAnswer { get; set; }

        public decimal UserScore { get; set; }

        public QuestionType? QuestionType { get; set; }

        public TopicContentType? TopicType { get; set; }
    }

    public class AnswerSubmitErrorEventArgs : EventArgs
    {
        public Exception Exception { get; set; }

        public AnswerSubmitErrorResult Result { get; set; }
    }
}

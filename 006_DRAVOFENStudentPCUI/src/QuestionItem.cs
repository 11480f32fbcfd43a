using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// What AudioHandler plays, records and has scored: a read-aloud sentence of a task log, or a
    /// phonetic symbol (Type Symbol; with no LogId it is free practice).
    /// </summary>
    public class QuestionItem
    {
        /// <summary>
        /// The content's id, as text.
        /// </summary>
        public string Id { get; set; }

        public Guid LogId { get; set; }

        public PaperType Type { get; set; }

        /// <summary>
        /// How the pronunciation score is shown.
        /// </summary>
        public ShowResultType PronType { get; set; }

        /// <summary>
        /// Word, phrase or sentence: sets the recording time.
        /// </summary>
        public ReadContentType ContentType { get; set; }
    }
}

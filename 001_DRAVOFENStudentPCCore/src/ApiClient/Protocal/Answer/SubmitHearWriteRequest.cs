/*
 * Submits a batch of listen-and-write answers for one log; each HearWriteAnswer pairs a question
 * Guid with a typed answer string and a file token.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class SubmitHearWriteRequest : AbstractRequest<Response>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/SubmitHearWrite";
        }

        public Guid LogID { get; set; }

        public HearWriteAnswer[] Items { get; set; }
    }
    public class HearWriteAnswer
    {
        public Guid QuestionID { get; set; }

        public string UserAnswer { get; set; }

        public string FileToken { get; set; }
    }
}

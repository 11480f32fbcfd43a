/*
 * Submits an uploaded file by its token under a numeric Id; the reply returns a string Id, unlike
 * the Guid Ids of text and word submissions.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class SubmitAlphaRequest : AbstractRequest<SubmitAlphaResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/SubmitAlpha";
        }

        public long Id { get; set; }

        public string FileToken { get; set; }
    }


    public class SubmitAlphaResponse
    {
        public string Id { get; set; }
    }
}

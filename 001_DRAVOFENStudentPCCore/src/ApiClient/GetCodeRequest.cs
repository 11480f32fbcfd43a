/*
 * Posts Key and VerifyFor as JSON to the code endpoint; with EmptyResponse the reply body is not
 * parsed.
 */
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class GetCodeRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Event/GetCode";
        }

        public string Key { get; set; }

        public VerifyForEnum VerifyFor { get; set; }
    }
}

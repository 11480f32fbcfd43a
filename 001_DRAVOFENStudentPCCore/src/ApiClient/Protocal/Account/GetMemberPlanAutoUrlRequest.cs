/*
 * Request for the member plan URL; its path already carries the isSupported=1 query, and it
 * overrides the method to GET.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class GetMemberPlanAutoUrlRequest: AbstractRequest<CommonResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Setting/GetMemberPlanAutoUrl?isSupported=1";
        }

        public override HttpMethod GetRequestMethod()
        {
            return HttpMethod.GET;
        }
    }
}

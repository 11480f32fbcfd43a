/*
 * Request to the QuitClass endpoint that sends no fields and expects an EmptyResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class QuitClassRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/QuitClass";
        }
    }
}

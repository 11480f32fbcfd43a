/*
 * Starts homework by its hwId and returns an HwLogResponse.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class StartRequest : AbstractRequest<HwLogResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/Start";
        }

        public string hwId { get; set; }

    }
}

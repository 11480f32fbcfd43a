/*
 * Requests one page of unfinished homework, defaulting to page 1 with 10 items per page.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetUnfinishedListRequest : AbstractRequest<GetUnfinishedListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetUnfinishedList";
        }

        public int PageNumber { get; set; } = 1;

        public int PageSize { get; set; } = 10;
    }
}

/*
 * Requests one page of all homework; HomeworkItem adds the finished flag and a result summary to
 * HomeworkBase and is also the base of GetDetailsResponse.
 */
using DRAVOFEN.Student.PC.Model;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetListRequest : AbstractRequest<GetListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetList";
        }

        /// <summary>
        /// Defaults of page 1 and size 10 mean an unset request asks for the first ten items.
        /// </summary>
        public int PageNumber { get; set; } = 1;

        public int PageSize { get; set; } = 10;
    }
    public class GetListResponse
    {
        public int TotalCount { get; set; }

        public HomeworkItem[] Data { get; set; }
    }

    public class HomeworkItem : HomeworkBase
    {
        /// <summary>
        /// 作业是否已结束
        /// </summary>
        public bool Finished { get; set; }

        public HomeworkResult Result { get; set; }

        public class HomeworkResult
        {
            public bool ShowScore { get; set; }
            public bool EvalComplete { get; set; }
            public bool Review { get; set; }
            /// <summary>
            /// Score is kept as text; any numeric use needs parsing.
            /// </summary>
            public string Score { get; set; }
            //零起点小学英语:补考
            public bool MakeUp { get; set; }
        }
    }
}

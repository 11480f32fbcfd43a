/*
 * Fetches a micro-lecture by course ID; the reply gives its id, title and URL.
 */
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetMicrolectureRequest : AbstractRequest<GetMicrolectureResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetMicrolecture";
        }

        /// <summary>
        /// 课程ID 
        /// </summary>
        public string ID { get; set; }
    }
    public class GetMicrolectureResponse
    {
        public string Id { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The URL is taken as returned; nothing here checks or rewrites it.
        /// </summary>
        public string Url { get; set; }

    }
}

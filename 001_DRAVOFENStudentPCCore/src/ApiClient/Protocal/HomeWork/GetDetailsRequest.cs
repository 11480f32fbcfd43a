/*
 * Fetches one homework's details: every HomeworkItem field plus the view to show, a countdown, a
 * restart flag and the homework setting block.
 */
using DRAVOFEN.Student.PC.Model;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Model.Entities.Task;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetDetailsRequest : AbstractRequest<GetDetailsResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetDetails";
        }

        public string id { get; set; }
    }
    public class GetDetailsResponse : HomeworkItem
    {
        public HomeworkView View { get; set; }

        /// <summary>
        /// 是否能继续作业
        /// </summary>
        public long Countdown { get; set; }

        /// <summary>
        /// 能否再次作业
        /// </summary>
        public bool Restart { get; set; }

        /// <summary>
        /// Maps the JSON name homeworkSetting to Setting; HwSetting here is the nested class below,
        /// not the namespace-level HwSetting used by HwLogResponse.
        /// </summary>
        [JsonProperty("homeworkSetting")]
        public HwSetting Setting { get; set; }
        public class HwSetting
        {
            public bool Switch { get; set; }

            public bool MakeUp { get; set; }

            //解析查看时机
            public HomeworkTimingResult AnalysisTypeResult { get; set; }

            public HomeworkTimingResult MultiSubmitResult { get; set; }

            public string Tip { get; set; }
        }
    }

    /// <summary>
    /// Values are fixed at 0, 1 and 2, so these numbers must stay as they are if members are added.
    /// </summary>
    public enum HomeworkView
    {
        Prepare = 0,
        Result = 1,
        Analysis = 2
    }

}

/*
 * Requests reading-aloud analysis for one log, identified by a Guid LogId and answered by
 * ReadAnalysisResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 请求朗读分析数据
    /// </summary>
    public class ReadAnalysisRequest : AbstractRequest<ReadAnalysisResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/ReadAnalysis";
        }

        public Guid LogId { get; set; }
    }
}

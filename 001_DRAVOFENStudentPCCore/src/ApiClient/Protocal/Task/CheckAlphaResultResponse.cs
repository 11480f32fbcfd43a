/*
 * Letter-pronunciation check result: the record Id, an analysis string, a ScoreStatus, and a score
 * display type held as ShowResultType rather than the ShowScore used by the word check.
 */
using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    public class CheckAlphaResultResponse
    {
        public String Id { get; set; }

        /// <summary>
        /// 分析结果
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public ScoreStatus Status { get; set; }

        /// <summary>
        /// 分数类型
        /// </summary>
        public ShowResultType ShowScoreType { get; set; }
    }
}

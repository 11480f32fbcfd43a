/*
 * Holds one topic's scoring as returned by the score check: its status, numeric score and
 * score-level text.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 题目评分结果，ID 为空表示尚未评分
    /// </summary>
    public class TopicResponse
    {
        public Guid ID { get; set; }

        public ScoreStatus Status { get; set; }

        public decimal Score { get; set; }

        public string ScoreLevel { get; set; }
    }
}

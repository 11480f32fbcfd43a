/*
 * Asks for the per-word score analysis of a word-task log, either for every group or for one
 * group. The reply lists the words, and each word has one score entry per answering stage with the
 * content type, text, scoring status, score and user answer. For example, GroupIndex 2 asks for
 * the second group only, and GroupIndex 0 asks for all groups.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 单词任务成绩分析请求
    /// </summary>
    public class WordAnalysisRequest : AbstractRequest<AnalysisResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/WordAnalysis";
        }

        public Guid LogId { get; set; }

        /// <summary>
        /// 是否返回全部分组
        /// </summary>
        public bool IsAll { get; set; }

        /// <summary>
        /// 分组序号（从1起），只返回该组；为0时返回全部分组
        /// </summary>
        public int GroupIndex { get; set; }
    }

    /// <summary>
    /// 单词任务成绩分析响应
    /// </summary>
    public class AnalysisResponse
    {
        public AnalysisItem[] Items { get; set; }
    }

    /// <summary>
    /// 一个单词各环节的成绩
    /// </summary>
    public class AnalysisItem
    {
        /// <summary>
        /// 单词ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 单词
        /// </summary>
        public string Title { get; set; }

        public ScoreItem[] Items { get; set; }
    }

    /// <summary>
    /// 一个环节的成绩
    /// </summary>
    public class ScoreItem
    {
        public TopicContentType Type { get; set; }

        public string Text { get; set; }

        public ScoreStatus Status { get; set; }

        public decimal Score { get; set; }

        public string UserAnswer { get; set; }
    }
}

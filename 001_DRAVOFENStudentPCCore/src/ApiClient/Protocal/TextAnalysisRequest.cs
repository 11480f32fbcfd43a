using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 课文任务成绩分析请求
    /// </summary>
    public class TextAnalysisRequest : AbstractRequest<TextAnalysisResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/TextAnalysis";
        }

        public Guid LogId { get; set; }

        public bool IsAll { get; set; }
    }

    /// <summary>
    /// 课文任务成绩分析响应
    /// </summary>
    public class TextAnalysisResponse
    {
        public Guid LogId { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public string Result { get; set; }

        public string Title { get; set; }

        public string Content { get; set; }

        /// <summary>
        /// 用时
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// 句子数（含全文朗读）
        /// </summary>
        public int Count { get; set; }

        public TextSummary[] Data { get; set; }

        /// <summary>
        /// 全文朗读
        /// </summary>
        public TextRecite Recite { get; set; }
    }

    /// <summary>
    /// 一个句子的作答
    /// </summary>
    public class TextSummary
    {
        /// <summary>
        /// 句子
        /// </summary>
        public string Text { get; set; }

        public TextItem[] Items { get; set; }
    }

    /// <summary>
    /// 句子的一次作答
    /// </summary>
    public class TextItem
    {
        public TopicContentType Type { get; set; }

        /// <summary>
        /// 评分等级
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 录音地址
        /// </summary>
        public string UserAnswer { get; set; }
    }

    /// <summary>
    /// 全文朗读结果
    /// </summary>
    public class TextRecite
    {
        public ShowResultType ShowPronType { get; set; }

        /// <summary>
        /// 评分等级
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 录音地址
        /// </summary>
        public string UserAnswer { get; set; }
    }
}

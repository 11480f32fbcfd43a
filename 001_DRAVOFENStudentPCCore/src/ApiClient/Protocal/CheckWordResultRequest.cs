/*
 * Models for submitting a word-practice result and reading back its scored analysis.
 * CheckWordResultRequest carries the record Id and a ShowScore value and names its endpoint.
 * CheckWordResultResponse returns the score, status, display types and a WordAnalysisItem, which
 * holds PhonemeItem entries plus TopicChar arrays for the word and its phonetic form.
 * TextReciteItem and AnalysisItemGroup are further plain data shapes in the same namespace.
 */
using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// Text with its role and per-character TopicChar points, the same shape as TextAnalysisData in
    /// the text-topic response.
    /// </summary>
    public class TextReciteItem
    {
        public string Text { get; set; }
        /// <summary>
        /// 角色
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// 点数据
        /// </summary>
        public TopicChar[] Details { get; set; }
    }

    /// <summary>
    /// 发送单词练习结果
    /// </summary>
    public class CheckWordResultRequest : AbstractRequest<CheckWordResultResponse>
    {
        public override string GetApiPath()
        {
            return "api/v2/student/task/checkWordResult";
        }

        public string Id { get; set; }

        /// <summary>
        /// 显示分数类型
        /// </summary>
        public ShowScore PronType { get; set; }
    }

    /// <summary>
    /// CheckReadResultRequest also declares this as its response type, so word checks and read
    /// checks come back in this one shape.
    /// </summary>
    public class CheckWordResultResponse
    {
        public String Id { get; set; }
        /// <summary>
        /// 结果数据
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public ScoreStatus Status { get; set; }
        /// <summary>
        /// 显示分数类型
        /// </summary>
        public ShowScore ShowScoreType { get; set; }
        /// <summary>
        /// 显示发音类型
        /// </summary>
        public ShowScore ShowPronType { get; set; }
        /// <summary>
        /// 用户发音分析数据
        /// </summary>
        public WordAnalysisItem Data { get; set; }
    }

    public class WordAnalysisItem
    {
        public string Title { get; set; }
        public string Phonetic { get; set; }
        public ScoreLevel Level { get; set; }
        public PhonemeItem[] Phonemes { get; set; }
        public TopicChar[] Chars { get; set; }
        public TopicChar[] PhoneticChars { get; set; }
    }

    /// <summary>
    /// One phoneme of the analysed word, with its display text and colour both kept as strings.
    /// </summary>
    public class PhonemeItem
    {
        public string Key { get; set; }
        public string Color { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// 分析项分组
    /// </summary>
    public class AnalysisItemGroup
    {
        /// <summary>
        /// 分项标题说明
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 题目数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 分项
        /// </summary>
        public AnalysisItem[] Items { get; set; }
        /// <summary>
        /// 分析项内容类型
        /// </summary>
        public TopicContentType[] Types { get; set; }
    }
}

using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// Checks a text reading by Guid id.
    /// </summary>
    public class CheckTextTopicRequest : AbstractRequest<TextTopicResponse>
    {
        public override string GetApiPath()
        {
            // The path says CheckTextResult while the class says topic.
            return "api/V2/Student/Task/CheckTextResult";
        }

        public Guid Id { get; set; }
    }

    /// <summary>
    /// Reply to a text check; Data holds one entry per line shown.
    /// </summary>
    public class TextTopicResponse
    {
        public Guid ID { get; set; }
        /// <summary>
        /// 结果数据
        /// </summary>
        public string Result { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 显示分数类型
        /// </summary>
        public ShowScore ShowScoreType { get; set; }
        /// <summary>
        /// 显示发音类型
        /// </summary>
        public ShowScore ShowPronType { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public ScoreStatus Status { get; set; }

        /// <summary>
        /// 显示内容
        /// </summary>
        public TextAnalysisData[] Data { get; set; }
    }


    /// <summary>
    /// 文章分析点
    /// </summary>
    public class TextAnalysisData
    {
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 角色
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// 分析点
        /// </summary>
        public TopicChar[] Details { get; set; }
    }
}

using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务日志信息项的默认实现
    /// </summary>
    public class TaskLogInfoItem
    {
        /// <summary>
        /// 获取或设置 任务日志ID           
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 获取或设置 唯一ID..
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// 获取或设置 答题状态
        /// </summary>
        public ScoreStatus Status { get; set; }

        /// <summary>
        /// 获取或设置 客观题评分...
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// Text form of the score, sent alongside the numeric score.
        /// </summary>
        public string ScoreText { get; set; }

        /// <summary>
        /// 获取或设置 题目内容类型...
        /// </summary>
        public TopicContentType ContentType { get; set; }
    }
}

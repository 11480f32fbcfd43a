using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 朗读分析响应
    /// </summary>
    public class ReadAnalysisResponse
    {
        /// <summary>
        /// 日志ID
        /// </summary>
        [JsonIgnore]
        public Guid LogId { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 文章内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public LogStatus Status { get; set; }

        /// <summary>
        /// 分数类型
        /// </summary>
        public ShowResultType ShowScoreType { get; set; }

        /// <summary>
        /// 结果：只有客户端是根据此值做判断分析页面打开方式
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// 用时
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public ReadItem[] Data { get; set; }

        /// <summary>
        /// One passage with its per-part results.
        /// </summary>
        public class ReadItem
        {
            public string Text { get; set; }

            public Item[] Items { get; set; }
        }

        /// <summary>
        /// One result within a passage, with status, per-character detail and phonetic split
        /// points.
        /// </summary>
        public class Item
        {
            public TopicContentType Type { get; set; }

            public string UserAnswer { get; set; }

            public string Result { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public LogStatus Status { get; set; }

            /// <summary>
            /// 完整度
            /// </summary>
            public TopicChar[] Details { get; set; }

            /// <summary>
            /// 音标标记切割点
            /// </summary>
            public KeyPoint[] Points { get; set; }
        }
    }
}

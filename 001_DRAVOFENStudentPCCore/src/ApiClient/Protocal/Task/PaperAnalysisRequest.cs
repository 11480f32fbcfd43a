using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 获取试卷分析信息请求
    /// </summary>
    public class PaperAnalysisRequest : AbstractRequest<PaperAnalysisResponse>
    {
        /// <summary>
        /// Asks for the analysis of one finished paper.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/PaperAnalysis";
        }

        /// <summary>
        /// Log id of the paper attempt.
        /// </summary>
        public Guid TaskLogID { get; set; }
    }

    /// <summary>
    /// 获取试卷分析内容响应
    /// </summary>
    public class PaperAnalysisResponse
    {
        /// <summary>
        /// 作业名称
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// 作业副标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 总分数
        /// </summary>
        public decimal TotalScore { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 用户得分描述
        /// </summary>
        public string UserScore { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 练习耗时
        /// </summary>
        public string LongTime { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public Int64 StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public Int64 EndTime { get; set; }

        /// <summary>
        /// 日志状态
        /// </summary>
        public LogStatus Status { get; set; }

        /// <summary>
        /// 分数类型
        /// </summary>
        public ShowResultType ShowScoreType { get; set; }
        /// <summary>
        /// 分析类型
        /// </summary>
        public ShowResultType ShowAnalysisType { get; set; }
        /// <summary>
        /// 题目组
        /// </summary>
        public TaskGroupItem[] Groups { get; set; }

        /// <summary>
        /// One question group with its possible and scored totals.
        /// </summary>
        public class TaskGroupItem
        {
            public Guid ID { get; set; }
            public string Title { get; set; }

            public decimal TotalScore { get; set; }

            public decimal UserScore { get; set; }
        }

        /// <summary>
        /// 题目日志
        /// </summary>
        public TaskTopicLog[] Topics { get; set; }

        /// <summary>
        /// One answered question with answer, score, total and per-character detail.
        /// </summary>
        public class TaskTopicLog
        {
            /// <summary>
            /// Id of this log entry, separate from TopicID.
            /// </summary>
            public Guid LogInfoID { get; set; }
            /// <summary>
            /// 题目ID
            /// </summary>
            public Guid TopicID { get; set; }

            /// <summary>
            /// 答案
            /// </summary>
            public string ExampleAnswer { get; set; }

            /// <summary>
            /// 用户回答
            /// </summary>
            public string UserAnswer { get; set; }

            /// <summary>
            /// 回答类型
            /// </summary>
            public AnswerType AnswerType { get; set; }
            /// <summary>
            /// 得分
            /// </summary>
            public decimal Score { get; set; }
            /// <summary>
            /// 总分值
            /// </summary>
            public decimal Total { get; set; }
            /// <summary>
            /// 点评内容
            /// </summary>
            public string Comment { get; set; }

            /// <summary>
            /// 状态
            /// </summary>
            public ScoreStatus Status { get; set; }

            /// <summary>
            /// 完整度
            /// </summary>
            public TopicChar[] Chars { get; set; }
        }
    }
}

/*
 * Submits one word answer for a log, with fields for both a typed answer and an uploaded file
 * token, a decimal score and the upload's content type; the reply is a single Guid Id.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class SubmitWordRequest : AbstractRequest<WordResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/SubmitWord";
        }

        /// <summary>
        /// 任务日志ID
        /// </summary>
        public Guid LogId { get; set; }
        /// <summary>
        /// 单词ID
        /// </summary>
        public Guid WordID { get; set; }
        /// <summary>
        /// 用户答案
        /// </summary>
        public string UserAnswer { get; set; }
        /// <summary>
        /// 题目是文件的Token地址
        /// </summary>
        public string FileToken { get; set; }
        /// <summary>
        /// UserScore is a decimal sent as the caller set it; no range is checked here.
        /// </summary>
        public decimal UserScore { get; set; }
        /// <summary>
        /// 上传类型
        /// </summary>
        public TopicContentType ContentType { get; set; }

    }
}

/*
 * Submits one word-task answer, keyed by LogID and UniqueID, at a fixed API path and gets a
 * KeepWord object back. Unlike the text-topic submission, the request also carries a decimal score
 * set by the client.
 */
using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 提交单词答案请求，答案随请求内联发送
    /// </summary>
    public class SubmitWordRequest : AbstractRequest<KeepWord>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/SubmitWord";
        }

        public Guid LogID { get; set; }

        public Guid UniqueID { get; set; }

        public TopicContentType ContentType { get; set; }

        /// <summary>
        /// 录音为 Base64，选择为文本
        /// </summary>
        public string Answer { get; set; }

        /// <summary>
        /// 拼写、听写的得分
        /// </summary>
        public decimal Score { get; set; }
    }
}

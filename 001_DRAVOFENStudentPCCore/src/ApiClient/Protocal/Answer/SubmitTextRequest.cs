/*
 * Submits one text answer for a log: the text's Guid, an uploaded file token and the
 * TopicContentType of the upload; the reply is a single Guid Id.
 */
using System;
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class SubmitTextRequest : AbstractRequest<TextResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/SubmitText";
        }
        public Guid LogId { get; set; }
        /// <summary>
        /// 题目ID
        /// </summary>
        public Guid TextID { get; set; }
        /// <summary>
        /// 文件Token
        /// </summary>
        public string FileToken { get; set; }
        /// <summary>
        /// 题目内容
        /// </summary>
        public TopicContentType ContentType { get; set; }
    }
}

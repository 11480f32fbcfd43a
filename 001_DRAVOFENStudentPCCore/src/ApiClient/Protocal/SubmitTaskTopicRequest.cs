/*
 * Sends one answer to a text-lesson topic at a fixed API path, and the reply has no content.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 提交课文题目答案请求，录音以 Base64 内联发送
    /// </summary>
    public class SubmitTaskTopicRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/SubmitTaskTopic";
        }

        public Guid LogID { get; set; }

        public Guid UniqueID { get; set; }

        public TopicContentType ContentType { get; set; }

        /// <summary>
        /// Base64 makes this text about a third longer than the raw recording.
        /// </summary>
        public string Answer { get; set; }
    }
}

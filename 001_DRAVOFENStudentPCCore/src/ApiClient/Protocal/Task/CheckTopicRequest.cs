/*
 * Asks for the score of one answered topic, keyed by log ID, unique ID and content type, and gets
 * back a TopicResponse.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 查询题目评分请求
    /// </summary>
    public class CheckTopicRequest : AbstractRequest<TopicResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/CheckTopic";
        }

        public Guid LogID { get; set; }

        public Guid UniqueID { get; set; }

        public TopicContentType Type { get; set; }
    }
}

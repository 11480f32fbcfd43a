/*
 * Submits the answers to several questions of one task log in a single call, and the reply has no
 * content. Each nested item gives one question's topic ID, full mark, question type, question
 * number and user answer, so the whole batch succeeds or fails as one request.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 提交题目答案请求
    /// </summary>
    public class SubjectRequest : AbstractRequest<EmptyResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/Subject";
        }

        public Guid LogID { get; set; }

        public SubmitExamItem[] Items { get; set; }

        /// <summary>
        /// 一道题的答案
        /// </summary>
        public class SubmitExamItem
        {
            public Guid TopicID { get; set; }

            public decimal Total { get; set; }

            public QuestionTypeV2 Type { get; set; }

            public int TopicNO { get; set; }

            /// <summary>
            /// 选择、判断题为文本，填空、简答、阅读题为内容的 Base64
            /// </summary>
            public string UserAnswer { get; set; }
        }
    }
}

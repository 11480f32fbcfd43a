/*
 * Posts SubjectPaperId and MIVOTOPaperId, the same two ids SubjectPaperItem carries, as JSON to
 * the practice endpoint and parses the reply as StartTaskResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 开始专项练习的请求
    /// </summary>
    public class PracticeSubjectRequest : AbstractRequest<Protocal.Task.StartTaskResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Subject/PracticeSubject";
        }

        /// <summary>
        /// 专项练习试卷ID
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// 试卷ID
        /// </summary>
        public Guid MIVOTOPaperId { get; set; }
    }
}

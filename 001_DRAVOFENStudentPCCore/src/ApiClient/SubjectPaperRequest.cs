using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 获取专项详情的请求
    /// </summary>
    public class SubjectPaperRequest : AbstractRequest<SubjectPaperReponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Subject/GetSubjectDetail";
        }

        public override HttpMethod GetRequestMethod()
        {
            return HttpMethod.GET;
        }

        public override IDictionary<string, string> GetQueryParam()
        {
            // A GET request has no body, so the id has to travel in the query string. An unset id
            // is sent as the all-zero Guid.
            var query = new Dictionary<string, string>() { { "subjectId", subjectId.ToString() } };
            // A catalog narrows the papers to one catalog of the subject.
            if (cataId != 0)
                query.Add("cataId", cataId.ToString());
            return query;
        }

        /// <summary>
        /// 专项ID
        /// </summary>
        public Guid subjectId { get; set; }

        /// <summary>
        /// 目录ID，0 为全部
        /// </summary>
        public int cataId { get; set; }
    }

    /// <summary>
    /// 获取专项详情响应
    /// </summary>
    public class SubjectPaperReponse
    {
        /// <summary>
        /// Data
        /// </summary>
        public SubjectPaperResult Data { get; set; }
    }

    /// <summary>
    /// 专项详情
    /// </summary>
    public class SubjectPaperResult
    {
        /// <summary>
        /// 专项练习类型
        /// </summary>
        public int SubjectType { get; set; }

        /// <summary>
        /// 专项名称
        /// </summary>
        public string SubjectName { get; set; }

        /// <summary>
        /// 试卷列表
        /// </summary>
        public SubjectPaperItem[] Papers { get; set; }
    }
}

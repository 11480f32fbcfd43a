using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 获取专项列表的请求
    /// </summary>
    public class AreaSubjectRequest : AbstractRequest<AreaSubjectResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Subject/GetSubjectList";
        }

        public override HttpMethod GetRequestMethod()
        {
            // GET requests send no body, and this request also adds no query parameters.
            return HttpMethod.GET;
        }
    }

    /// <summary>
    /// 专项对象
    /// </summary>
    public class AreaSubjectItem
    {
        /// <summary>
        /// 专项ID
        /// </summary>
        public Guid SubjectId { get; set; }

        /// <summary>
        /// 专项名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 试卷类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 包含试卷数
        /// </summary>
        public int PaperCount { get; set; }

        /// <summary>
        /// 用户完成状态
        /// </summary>
        public int UserCompleteStatus { get; set; }

        /// <summary>
        /// 收费方式
        /// </summary>
        public int ChargeMode { get; set; }

        /// <summary>
        /// 是否为新专项
        /// </summary>
        public bool NewFlag { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public int Sort { get; set; }
    }

    /// <summary>
    /// 获取专项列表响应
    /// </summary>
    public class AreaSubjectResponse
    {
        /// <summary>
        /// 试卷类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// Data
        /// </summary>
        public AreaSubjectItem[] Data { get; set; }
    }
}

using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 获取激活文集的请求
    /// </summary>
    public class ActivationBookRequest : AbstractRequest<ActivationBookResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Entry/GetActivationBookList";
        }

        public override HttpMethod GetRequestMethod()
        {
            // The request has no properties, so nothing needs to be sent.
            return HttpMethod.GET;
        }
    }

    /// <summary>
    /// 激活文集对象
    /// </summary>
    public class ActivationBookItem
    {
        /// <summary>
        /// 激活文集ID
        /// </summary>
        public Guid SubjectId { get; set; }
        /// <summary>
        /// 文集名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 包含试卷数
        /// </summary>
        public int PaperCount { get; set; }

        /// <summary>
        /// 专项练习类型，1：大题分层；2：按自然段；3按自然问
        /// </summary>
        public int SubjectType { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public int Sort { get; set; }
    }

    /// <summary>
    /// 获取文集响应
    /// </summary>
    public class ActivationBookResponse
    {
        /// <summary>
        /// Data
        /// </summary>
        public ActivationBookItem[] Data { get; set; }
    }
}

using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取所有专题请求
    /// </summary>
    public class GetAllSubjectRequest : AbstractRequest<GetAllSubjectResponse>
    {
        /// <summary>
        /// Takes no parameters; returns every topic.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Subject/GetAllSubject";
        }
    }


    /// <summary>
    /// 所有专题响应
    /// </summary>
    public class GetAllSubjectResponse
    {
        /// <summary>
        /// Topics as sent; Sort holds the intended order, and the array is not sorted here.
        /// </summary>
        public SubjectItem[] Data { get; set; }
    }

    /// <summary>
    /// 专题资源
    /// </summary>
    public class SubjectItem
    {

        /// <summary>
        /// 收费类型
        /// </summary>
        public int ChargeMode { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 专题名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 是否最新更新的资源
        /// </summary>
        public bool NewFlag { get; set; }

        /// <summary>
        /// 资源数量
        /// </summary>
        public int PaperCount { get; set; }

        /// <summary>
        /// 专题图片
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }


        /// <summary>
        /// 专题策略ID
        /// </summary>
        public Guid StrategyId { get; set; }

        /// <summary>
        /// 专题ID
        /// </summary>
        public Guid SubjectId { get; set; }


        /// <summary>
        /// 资源类型 2：表示听力
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 用户浏览状态
        /// </summary>
        public bool UserCompleteStatus { get; set; }
    }
}

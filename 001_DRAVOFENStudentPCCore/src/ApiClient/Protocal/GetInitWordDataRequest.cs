/*
 * Request for initial in-class word practice data, identified by a part Guid and a unit Guid and
 * answered by WordTaskResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 获取随堂练习单词数据请求
    /// </summary>
    public class GetInitWordDataRequest : AbstractRequest<WordTaskResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Practice/GetInitWordData";
        }

        public Guid PartId { get; set; }

        public Guid UnitId { get; set; }
    }
}

/*
 * Requests the textbook article list for a material, with MaterialID sent in the query. It reuses
 * WordUnitListResponse, so articles arrive in the same unit-and-part tree as words.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取课本文章列表
    /// </summary>
    public class TextUnitList : AbstractRequest<WordUnitListResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Word/TextUnitList";
        }

        public override IDictionary<string, string> GetQueryParam()
        {
            return new Dictionary<string, string>()
            {
                { "MaterialID", MaterialId.ToString() }
            };
        }

        public Guid MaterialId { get; set; }
    }
}

/*
 * Requests a textbook article by Guid and expects a PracticeContentResponse carrying a task log id
 * and a model type.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取课本文章内容
    /// </summary>
    public class PracticeText : AbstractRequest<PracticeContentResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Practice/PracticeText";
        }

        /// <summary>
        /// The ID goes into the query string in hyphenated Guid form.
        /// </summary>
        public override IDictionary<string, string> GetQueryParam()
        {
            return new Dictionary<string, string>()
            {
                { "ID", ID.ToString() }//GUID
            };
        }

        /// <summary>
        /// 文章ID
        /// </summary>
        public Guid ID { get; set; }
    }
}

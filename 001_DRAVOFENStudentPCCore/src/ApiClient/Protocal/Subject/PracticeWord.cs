/*
 * Requests word practice content for one unit and part. It also defines PracticeContentResponse,
 * which PracticeText shares and which returns a task log id and a TaskModelType.
 */
using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取练习单词内容
    /// </summary>
    public class PracticeWord : AbstractRequest<PracticeContentResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Practice/PracticeWord";
        }

        /// <summary>
        /// The query keys are UnitID and PartID, and each value is written in the standard
        /// hyphenated Guid form.
        /// </summary>
        public override IDictionary<string, string> GetQueryParam()
        {
            return new Dictionary<string, string>()
            {
                {"UnitID",UnitID.ToString()},//GUID
                {"PartID",PartID.ToString()}//GUID
            };
        }

        /// <summary>
        /// 单元ID
        /// </summary>
        public Guid UnitID { get; set; }
        /// <summary>
        /// 段落ID
        /// </summary>
        public Guid PartID { get; set; }
    }

    /// <summary>
    /// 获取练习内容响应
    /// </summary>
    public class PracticeContentResponse
    {
        /// <summary>
        /// 任务日志ID
        /// </summary>
        public Guid TaskLogID { get; set; }

        /// <summary>
        /// 模式
        /// </summary>
        public TaskModelType ModelType { get; set; }
    }
}

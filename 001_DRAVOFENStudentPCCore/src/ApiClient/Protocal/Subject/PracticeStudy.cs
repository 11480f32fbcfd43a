using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取随堂练习列表
    /// </summary>
    public class PracticeStudy : AbstractRequest<List<PracticeStudyResult>>
    {
        /// <summary>
        /// Requests the practice plugin list as a plain list.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Study/Plugins";
        }
    }

    /// <summary>
    /// 获取随堂练习响应
    /// </summary>
    public class PracticeStudyResponse
    {
        /// <summary>
        /// 数据
        /// </summary>
        public List<PracticeStudyResult> Data { get; set; }
    }

    /// <summary>
    /// 资源
    /// </summary>
    public class PracticeStudyResult
    {
        /// <summary>
        /// Descr and Pictrue must keep these spellings to match the reply's fields.
        /// </summary>
        public string Descr { get; set; }

        /// <summary>
        /// 最大支持的版本
        /// </summary>
        public int MaxVersion { get; set; }

        /// <summary>
        /// 最小支持版本
        /// </summary>
        public int MinVersion { get; set; }

        /// <summary>
        /// Picture of the item.
        /// </summary>
        public string Pictrue { get; set; }

        /// <summary>
        /// Shown title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 跳转连接 Type=100 专指口语练习
        /// </summary>
        public string Url { get; set; }
    }
}

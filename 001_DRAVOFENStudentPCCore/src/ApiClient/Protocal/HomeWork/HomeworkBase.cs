/*
 * Common homework fields shared by HomeworkItem and TaskLogItem: identity, name, image, mode,
 * content, time window, content type and source, VIP limit, lock and start flags, state, rejection
 * and notes.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    /// <summary>
    /// 作业基本结构
    /// </summary>
    public class HomeworkBase
    {
        public string ID { get; set; }

        public string Gid { get; set; }

        public string Name { get; set; }

        public string Image { get; set; }

        public HomeworkModeEnum HwMode { get; set; }

        /// <summary>
        /// 作业内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// StartTime and EndTime are raw 64-bit numbers; their unit and epoch come from the server
        /// and are not converted here.
        /// </summary>
        public Int64 StartTime { get; set; }

        public Int64 EndTime { get; set; }

        public PaperType ContentType { get; set; }

        public HomeworkContentSourceEnum ContentSource { get; set; }

        public ContentFreeType LimitVip { get; set; }

        /// <summary>
        /// Lock and CanStart are separate flags from the server; neither is derived from the other
        /// here, so both must be checked.
        /// </summary>
        public bool Lock { get; set; }

        public bool CanStart { get; set; }

        public HomeworkStateEnum State { get; set; }

        /// <summary>
        /// true 被驳回
        /// </summary>
        public bool Reject { get; set; }

        public string Remark { get; set; }
        /// <summary>
        /// 作业说明
        /// </summary>
        public string Tip { get; set; }
     
    }
}

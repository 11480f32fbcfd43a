/*
 * Feedback report request carrying a chosen type ID and name, free text, a device string, a
 * contact block, optional task context and attached file tokens.
 */
using System;
using System.Runtime.CompilerServices;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class ReportRequest : AbstractRequest<CommonResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Feedback/Content";
        }

        public Int64 TypeId { get; set; }

        public string TypeName { get; set; }

        public string Content { get; set; }

        public string Device { get; set; }

        /// <summary>
        /// Contact declares no members, so nothing beyond the object itself can be filled in.
        /// </summary>
        public Contact ContactWay { get; set; }

        /// <summary>
        /// Task here is the nested class below, not a threading type; it ties the report to a
        /// homework, its content, subject, log and the reported question text.
        /// </summary>
        public Task TaskInfo { get; set; }

        public File[] Files { get; set; }

        public class Contact
        {
        }
        public class Task
        {
            public string HwId { get; set; }

            public Guid ContentId { get; set; }

            public Guid SubjectId { get; set; }

            public int Type { get; set; }

            public Guid LogId { get; set; }

            /// <summary>
            /// 题文标题
            /// </summary>
            public string Title { get; set; }
            /// <summary>
            /// 题目内容(作业报错部分)
            /// </summary>
            public string Content { get; set; }
        }
        public class File
        {
            public string FileToken { get; set; }
            /// <summary>
            /// Each file defaults to Type 2 unless the caller sets another value.
            /// </summary>
            public int Type { get; set; } = 2;
        }
    }
}

/*
 * Holds a subject's ID, display name and picture string, with no behaviour of its own.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.Models
{
    /// <summary>
    /// 专题（图书）的基本信息
    /// </summary>
    public class SubjectEntity
    {
        public Guid SubjectId { get; set; }

        public string SubjectName { get; set; }

        public string SubjectPicture { get; set; }
    }
}

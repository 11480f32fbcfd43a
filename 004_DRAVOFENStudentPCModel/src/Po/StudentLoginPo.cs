/*
 * Stores a saved student login with its name, password, session ID and login time, keyed by an
 * identity Id.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class StudentLoginPo
    {
        [Id(GenerationStrategy = DRAVOFEN.Student.PC.ORM.Attributes.IdGenerationStrategy.Identity)]
        public int Id { get; set; }

        [Column]
        public string LoginName { get; set; }

        [Column]
        public string LoginPwd { get; set; }

        [Column]
        public string SessionId { get; set; }

        /// <summary>
        /// Starts at DateTime.MinValue, so an unset login time reads as the earliest date, not the
        /// current time.
        /// </summary>
        [Column]
        public DateTime LoginTime { get; set; } = DateTime.MinValue;
    }
}

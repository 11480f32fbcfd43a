/*
 * Stores one timed session of a homework log, with both client and server start and end times and
 * a Duration value.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class HwDurationLogPo
    {
        /// <summary>
        /// The Id comes from identity generation, not from the caller.
        /// </summary>
        [Id(GenerationStrategy = DRAVOFEN.Student.PC.ORM.Attributes.IdGenerationStrategy.Identity)]
        [Column]
        public int Id { get; set; }
        public Guid LogId { get; set; }
        public DateTime ServerStartTime { get; set; }
        public DateTime ServerEndTime { get; set; }
        public int Duration { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
    }
}

/*
 * Stores a start-to-end time span for the owner named by OwnerId, keyed by an identity Id.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model.Po
{
    /// <summary>
    /// 作业ID
    /// </summary>
    [Table]
    public class HwDurationPo
    {
        [Id(GenerationStrategy = DRAVOFEN.Student.PC.ORM.Attributes.IdGenerationStrategy.Identity)]
        [Column]
        public int Id { get; set; }
        /// <summary>
        /// OwnerId is a long, unlike the Guid log IDs used elsewhere.
        /// </summary>
        public long OwnerId { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }
}

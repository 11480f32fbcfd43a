/*
 * Stores an answer's content as a table row keyed by an identity Id.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class TaskAnswerPo
    {
        /// <summary>
        /// Callers cannot set Id because its setter is private, and it is generated by the identity
        /// strategy.
        /// </summary>
        [Id(GenerationStrategy = IdGenerationStrategy.Identity), Column]
        public Int32 Id { get; private set; }

        public String Content { get; set; }
    }
}

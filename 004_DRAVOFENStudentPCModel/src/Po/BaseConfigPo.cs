/*
 * A configuration row holding a key and a value under a parent ID, mapped through the ORM
 * attributes.
 */
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class BaseConfigPo
    {
        /// <summary>
        /// This key is not generated, so the caller must set Id before inserting.
        /// </summary>
        [Id(GenerationStrategy = IdGenerationStrategy.None)]
        [Column]
        public string Id { get; set; }

        [Column]
        public string PId { get; set; }
        [Column]
        public string Key { get; set; }
        [Column]
        public string Value { get; set; }
        public string Remark { get; set; }
    }
}

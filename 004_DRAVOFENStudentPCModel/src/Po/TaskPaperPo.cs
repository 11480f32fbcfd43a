/*
 * Stores a table row that links a paper's Guid to the path and MD5 hash of its package.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;

namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class TaskPaperPo
    {
        [Id(GenerationStrategy = IdGenerationStrategy.Identity), Column]
        public Int32 Id { get; private set; }
        [Column]
        public Guid PaperID { get; set; }
        /// <summary>
        /// The explicit column names map MD5 and Path to the package_md5 and package_path columns.
        /// </summary>
        [Column(Name = "package_md5")]
        public string MD5 { get; set; }
        [Column(Name = "package_path")]
        public string Path { get; set; }
    }
}

/*
 * Caches downloaded task content by content ID, with its MD5, local path, common path, creation
 * time and content text.
 */
using System;
using DRAVOFEN.Student.PC.ORM.Attributes;


namespace DRAVOFEN.Student.PC.Model.Po
{
    [Table]
    public class TaskContentPo
    {
        /// <summary>
        /// With no generation strategy, the caller must set ContentID, and it serves as the row
        /// key.
        /// </summary>
        [Id(GenerationStrategy = DRAVOFEN.Student.PC.ORM.Attributes.IdGenerationStrategy.None)]
        [Column]
        public Guid ContentID { get; set; }
        public PaperType ContentType { get; set; }

        [Column]
        public string MD5 { get; set; }

        [Column]
        public string Path { get; set; }

        [Column]
        public string CommonPath { get; set; }

        [Column]
        public DateTime CreateTime { get; set; }

        [Column]
        public string Content { get; set; }
    }
}

/*
 * Plain data holders for read-aloud material. ReadPaperInfo carries an id, title, duration and an
 * array of ReadContent items. Each item holds its text, description, phonetic, audio path, key
 * points, node type and result type, plus a local audio file path that JSON serialization skips.
 */
using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;

namespace DRAVOFEN.Student.PC.Core
{
    public class ReadPaperInfo
    {
        public Guid Id { get; set; }

        public string Title { get; set; }

        public int Duration { get; set; }

        /// <summary>
        /// The content items of the paper, in array order.
        /// </summary>
        public ReadContent[] Items { get; set; }
    }

    public class ReadContent
    {
        public Guid Id { get; set; }
        /// <summary>
        /// 文本
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// 音标
        /// </summary>
        public string Phonetic { get; set; }

        /// <summary>
        /// Unlike LocalPath, which carries JsonIgnore, this path is included when the object is
        /// serialized with Newtonsoft.Json.
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// Key points attached to this content item.
        /// </summary>
        public KeyPoint[] Points { get; set; }

        /// <summary>
        /// 朗读材料节点类型
        /// </summary>
        public ReadContentType Type { get; set; }
        /// <summary>
        /// 评测结果类型
        /// </summary>
        public ShowResultType PronType  { get; set; }

        /// <summary>
        /// 本地音频文件
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string LocalPath  { get; set; }

    }
}

/*
 * Describes a homework's content in several shapes, each a nested class. Paper holds a scored list
 * of questions, Text holds sentences, Word holds word groups plus their content types, and Read
 * holds reading items with one pronunciation symbol and its media. The four properties are
 * independent, so any of them may be null and should be checked before use.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    public class HWItem
    {
        /// <summary>
        /// 课文的ID
        /// </summary>
        public Guid ContentId { get; set; }
        /// <summary>
        /// 试卷需要计算总分
        /// </summary>
        public PaperInfo Paper { get; set; }
        public TextInfo Text { get; set; }
        /// <summary>
        /// 绘图说: 单词配置信息和分组类型
        /// </summary>
        public WordInfo Word { get; set; }
        /// <summary>
        /// 迎接的:绘图说的单词读
        /// </summary>
        public ReadInfo Read { get; set; }

        public class PaperInfo
        {
            /// <summary>
            /// The total here is a decimal, while each QuesItem.Score is kept as a string.
            /// </summary>
            public decimal Score { get; set; }
            public QuesItem[] Items { get; set; }
        }
        /// <summary>
        /// Score is text, so summing it into PaperInfo.Score requires parsing, and a non-numeric
        /// value will fail that parse.
        /// </summary>
        public class QuesItem
        {
            public string Title { get; set; }
            /// <summary>
            /// 计算总分之前使用。
            /// </summary>
            public string Score { get; set; }
        }

        public class TextInfo
        {
            public TextSentence[] Items { get; set; }
        }
        public class TextSentence
        {
            public string Text { get; set; }
        }
        
        public class WordInfo
        {
            public WordGroup[] Group { get; set; }
            /// <summary>
            /// Types is a separate array, and nothing here ties an entry in Types to a particular
            /// group.
            /// </summary>
            public TopicContentType[] Types { get; set; }
        }
        public class WordGroup
        {
            public WordItem[] Items { get; set; }
        }
        /// <summary>
        /// This nested WordItem differs from Entities.Word.WordItem: it has only a string ID and
        /// the word itself.
        /// </summary>
        public class WordItem
        {
            public string ID { get; set; }
            public string Word { get; set; }
        }

        public class ReadInfo
        {
            public ReadSymbol Symbol { get; set; }
            public ReadItem[] Data { get; set; }
        }

        public class ReadSymbol {
            /// <summary>
            /// 唯一ID，仅韵母表使用
            /// </summary>
            public string Id { get; set; }
            public string Title { get; set; }
            /// <summary>
            /// 音频文件，主要使用于韵母乐园和字母乐园。
            /// </summary>
            public string Audio { get; set; }

            /// <summary>
            /// 发音的语文图片和音频。
            /// </summary>
            public ReadSymbolFile[] Files { get; set; }
            /// <summary>
            /// 只在发音部位使用
            /// </summary>
            public string Intro { get; set; }
            /// <summary>
            /// 发音技巧。仅字母乐园示使用，声韵母表部分有下面三个词对音频也是这个文本。
            /// </summary>
            public string Skill { get; set; }
        }
        public class ReadSymbolFile
        {
            /// <summary>
            /// FileExtType tells whether Source points to an image, audio or video file.
            /// </summary>
            public FileExtType Type { get; set; }
            public string Title { get; set; }
            public string Desc { get; set; }
            public string Thumb { get; set; }
            /// <summary>
            /// 远程路径
            /// </summary>
            public string Source { get; set; }
        }
        public class ReadItem
        {
            public string Text { get; set; }
            /// <summary>
            /// Each KeyPoint gives a StartIndex and EndIndex for this item's Text.
            /// </summary>
            public KeyPoint[] Points { get; set; }
        }
    }
}

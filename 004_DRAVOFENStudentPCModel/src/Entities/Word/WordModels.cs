/*
 * Holds the data for word practice. A WordSubjectItem bundles the saved progress (KeepWord) with
 * an array of word groups, and each group holds WordItem entries. KeepWord records the last word
 * scored, its score and level, and the next item's ID, content type and progress, with IsEnd as a
 * flag.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Model.Entities.Word
{
    public class WordSubjectItem
    {
        public KeepWord WordProgress { get; set; }
        public WordGroupItem[] Groups { get; set; }
    }
    public class WordGroupItem
    {
        public string Title { get; set; }
        /// <summary>
        /// Status is free text rather than an enum.
        /// </summary>
        public string Status { get; set; }
        public WordItem[] Words { get; set; }
        /// <summary>
        /// 兼容老应用。办理本总是第一步发送空白内容，只在word分组提交，朗读这个过程是不提交也不计入成绩的。
        /// </summary>
        public bool IsSubmitted { get; set; }
    }
    public class KeepWord
    {
        public string LastWordID { get; set; }
        public string LastWord { get; set; }
        public decimal LastScore { get; set; }
        public string LastScoreLevel { get; set; }
        public string NextID { get; set; }
        public TopicContentType NextContentType { get; set; }
        public string NextProgress { get; set; }
        public bool IsEnd { get; set; }
    }

    public class WordItem
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public string Audio { get; set; }
        public string Phonetic { get; set; }
        public string Explain { get; set; }
        public string Example { get; set; }
        public string ExampleImage { get; set; }
        /// <summary>
        /// Syllable and Disturb are plain lists that stay null until assigned, so callers should
        /// check them before iterating.
        /// </summary>
        public List<string> Syllable { get; set; }
        public List<string> Disturb { get; set; }
    }

}

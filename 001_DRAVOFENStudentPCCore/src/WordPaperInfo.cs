/*
 * Data shapes for a word paper: a titled paper holding titled parts, each part holding a list of
 * WordItem entries.
 */
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;

namespace DRAVOFEN.Student.PC.Core
{
    public class WordPaperInfo
    {
        public string Title { get; set; }
        public List<WordPartItem> Parts { get; set; }
    }

    public class WordPartItem
    {
        public string Title { get; set; }
        public List<WordItem> Words { get; set; }
    }
}

/*
 * Builds small task packages on disk and checks how the exam managers read them back. OpenPackage
 * writes exam.json into a new zip named after a fresh paper id under the package folder, then has
 * ExamManager make that paper the current task. The tests then query ExamTextManager or a new
 * WordTaskInfo without naming the package, so each query depends on the package opened just before
 * it.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Packages are opened the way the client opens them: a .tskp zip under packages\ keyed by the
    /// paper id, resolved by ExamManager for the paper type.
    /// </summary>
    public class PackageResolverTests
    {
        private static TaskInfo OpenPackage(PaperType type, string examJson)
        {
            var paperId = Guid.NewGuid();
            var dir = TaskManager.Instance.GetPackageDir();
            Directory.CreateDirectory(dir);
            using (var zip = ZipFile.Open(Path.Combine(dir, paperId + ".tskp"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry("exam.json").Open(), new UTF8Encoding(false)))
                writer.Write(examJson);
            // Only ID, PaperID and Type are set; PaperID is what ties the log item to the zip just
            // written.
            return ExamManager.Instance.InitCurrentTask(new UserTaskLogItem { ID = Guid.NewGuid(), PaperID = paperId, Type = type });
        }

        [Fact]
        public void TextPackage_GivesSentencesInOrderThenTheWholePassage()
        {
            var id = Guid.NewGuid();
            // The two topics hold the single sentences, while the whole passage text and its own
            // UniqueID sit on the root object.
            var json = @"{ ""UniqueID"":""" + id + @""", ""AudioText"":""Hello Tom. Hi Ann."", ""AudioPath"":""all.mp3"",
                ""TopicInfoList"":[ { ""UniqueID"":""" + Guid.NewGuid() + @""", ""Title"":""Hello Tom."" }, { ""UniqueID"":""" + Guid.NewGuid() + @""", ""Title"":""Hi Ann."" } ] }";
            OpenPackage(PaperType.Text, json);

            ExamTextManager.Instance.InitText_Answer(Guid.Empty, false);
            var sentences = ExamTextManager.Instance.AllSentences;

            // Expected order: each topic title in list order, then the full AudioText as the last
            // entry, which carries the root id and the Statement type.
            Assert.Equal(new[] { "Hello Tom.", "Hi Ann.", "Hello Tom. Hi Ann." }, sentences.Select(p => p.Title));
            Assert.Equal(id, sentences.Last().Id);
            Assert.Equal(TopicContentType.Statement, sentences.Last().Type);
        }

        [Fact]
        public void WordPackage_FindsWordsAcrossParts()
        {
            var apple = Guid.NewGuid();
            // The words are split over parts A and B, so FindWord and GetAllWords must look past
            // the first part; the count of 2 is pear plus apple.
            var json = @"{ ""Title"":""Unit 1"", ""Parts"":[ { ""Title"":""A"", ""Words"":[ { ""ID"":""" + Guid.NewGuid() + @""", ""Title"":""pear"" } ] },
                { ""Title"":""B"", ""Words"":[ { ""ID"":""" + apple + @""", ""Title"":""apple"", ""Example"":""An apple.\n一个苹果。"" } ] } ] }";
            OpenPackage(PaperType.Word, json);

            var word = new WordTaskInfo().FindWord(apple);

            Assert.Equal("apple", word.Title);
            Assert.Equal(2, new WordTaskInfo().GetAllWords().Count);
        }
    }
}

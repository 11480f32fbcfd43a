using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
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
            return ExamManager.Instance.InitCurrentTask(new UserTaskLogItem { ID = Guid.NewGuid(), PaperID = paperId, Type = type });
        }

        [Fact]
        public void PaperV2_StepConvertor_PlaysIntroGroupThenQuestionStepsInOrder_ThenEndAudio()
        {
            var itemId = Guid.NewGuid();
            var json = @"{ ""Desc"":""intro"", ""Audio"":""intro.mp3"", ""Groups"":[ { ""QuesTip"":""tip"", ""QuesAudio"":""g1.mp3"",
                ""ExamTopics"":[ { ""UniqueID"":""" + Guid.NewGuid() + @""", ""TopicAudioPath"":""t1.mp3"", ""ReadTime"":30, ""AudioPath"":""q1.mp3"",
                ""ReportingAudio"":""r1.mp3"", ""ReadyTime"":30, ""RecordAudio"":""rec1.mp3"", ""AnswerTime"":30,
                ""TopicInfoList"":[ { ""UniqueID"":""" + itemId + @""", ""Type"":" + (int)QuestionTypeV2.T1 + @", ""Answers"":[""A"",""B""] } ] } ] } ] }";
            var controller = OpenPackage(PaperType.AbilityFactor, json).PaperController;

            var started = new List<string>();
            controller.LeafItemStarting += (sender, e) =>
                started.Add(sender is AudioPlayerStep ? ((AudioPlayerStep)sender).AudioPath : ((IStep)sender).Title);
            bool finished = false;
            controller.Start(() => finished = true);
            // Audio steps have no player for this paper type and the waits are long, so each leaf
            // is moved on by hand, as the skip button does.
            for (int i = 0; i < 20 && !finished; i++)
                controller.CurrentStep.Next();

            Assert.True(finished);
            Assert.Equal(new[] { "intro.mp3", "g1.mp3", "t1.mp3", "读题时间", "q1.mp3", "r1.mp3", "准备时间", "rec1.mp3", "答题时间", CommonAudio.End }, started);
            // The question step is found by the id of its item, after the intro and group steps.
            Assert.Equal(2, controller.GetProgressIndex(itemId));
        }

        [Fact]
        public void TextPackage_GivesSentencesInOrderThenTheWholePassage()
        {
            var id = Guid.NewGuid();
            var json = @"{ ""UniqueID"":""" + id + @""", ""AudioText"":""Hello Tom. Hi Ann."", ""AudioPath"":""all.mp3"",
                ""TopicInfoList"":[ { ""UniqueID"":""" + Guid.NewGuid() + @""", ""Title"":""Hello Tom."" }, { ""UniqueID"":""" + Guid.NewGuid() + @""", ""Title"":""Hi Ann."" } ] }";
            OpenPackage(PaperType.Text, json);

            ExamTextManager.Instance.InitText_Answer(Guid.Empty, false);
            var sentences = ExamTextManager.Instance.AllSentences;

            Assert.Equal(new[] { "Hello Tom.", "Hi Ann.", "Hello Tom. Hi Ann." }, sentences.Select(p => p.Title));
            Assert.Equal(id, sentences.Last().Id);
            Assert.Equal(TopicContentType.Statement, sentences.Last().Type);
        }

        [Fact]
        public void WordPackage_FindsWordsAcrossParts()
        {
            var apple = Guid.NewGuid();
            var json = @"{ ""Title"":""Unit 1"", ""Parts"":[ { ""Title"":""A"", ""Words"":[ { ""ID"":""" + Guid.NewGuid() + @""", ""Title"":""pear"" } ] },
                { ""Title"":""B"", ""Words"":[ { ""ID"":""" + apple + @""", ""Title"":""apple"", ""Example"":""An apple.\n一个苹果。"" } ] } ] }";
            OpenPackage(PaperType.Word, json);

            var word = new WordTaskInfo().FindWord(apple);

            Assert.Equal("apple", word.Title);
            Assert.Equal(2, new WordTaskInfo().GetAllWords().Count);
        }
    }
}

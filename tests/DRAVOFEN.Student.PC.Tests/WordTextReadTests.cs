/*
 * Runs the word, text and read-aloud homework flows end to end through the managers' singletons
 * and the real WinForms views, with the API server supplied by the class fixture. Each test opens
 * a homework through Open, which fetches it, prepares its package, starts a log and makes it the
 * current task. Answers then go through the current task's paper controller submit queue. Tests
 * block in WaitFor or WaitSubmitted, pumping window messages, until submissions or marks arrive.
 * Private view fields and handlers are reached by reflection where a step can't be driven by a
 * click.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.UserControls;
using NAudio.Wave;
using Xunit;
using QueueAnswer = DRAVOFEN.Student.PC.Model.QueueAnswer;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Word practice, text reading and read-aloud homework of the seeded student against the API
    /// stand-in, opened and answered as the homework's views do it.
    /// </summary>
    public class WordTextReadTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so the server init and the login run before
        /// each one; the login's message is not checked.
        /// </summary>
        public WordTextReadTests()
        {
            DRAVOFENServer.Instance.Init();
            string msg;
            SystemManager.Instance.Login("13800138000", "123456", out msg);
        }

        /// <summary>
        /// The homework of a kind with its package in place, started, as the current task.
        /// </summary>
        private static Guid Open(PaperType type, out HWDetailsVo detail)
        {
            // The total is required by GetList's signature and then unused; First throws if the
            // first page of ten holds no unlocked homework of the wanted type.
            int total;
            var hw = HomeWorkManager.Instance.GetList(1, 10, out total).First(p => p.Type == type && !p.Lock);
            detail = HomeWorkManager.Instance.GetDetails(hw.Id);
            // The content is attached to the detail before TryInitTaskPackage, which is given only
            // the detail.
            detail.HWContent = HomeWorkManager.Instance.GetContent(hw.Id);
            Assert.True(HWPackageManager.Instance.TryInitTaskPackage(detail));
            // Start supplies the log id, and InitCurrentTask has to run before CurrentTaskInfo is
            // used to build the log under that id.
            var logId = HomeWorkManager.Instance.Start(hw.Id).LogId;
            ExamManager.Instance.InitCurrentTask(detail);
            ExamManager.Instance.CurrentTaskInfo.BuildCurrLog(logId, true);
            return logId;
        }

        /// <summary>
        /// Writes a silent mono 16 kHz 16-bit WAV of the given length to a uniquely named temp
        /// file; 16000 samples times 2 bytes is 32000 bytes a second, so Wav(1.5) writes 48000 zero
        /// bytes, and the cast drops any fractional byte.
        /// </summary>
        internal static string Wav(double seconds)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            var format = new WaveFormat(16000, 16, 1);
            using (var writer = new WaveFileWriter(path, format))
                writer.Write(new byte[(int)(format.AverageBytesPerSecond * seconds)], 0, (int)(format.AverageBytesPerSecond * seconds));
            return path;
        }

        /// <summary>
        /// Pumps the window messages (marshalled calls, timers) until the condition holds.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // The 20-second limit is checked before every pump, so a condition that never holds
            // fails the test with "timed out" instead of hanging; DoEvents runs Invoke-marshalled
            // callbacks and WinForms timers on this thread, and the 50 ms sleep gives background
            // threads time to work.
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        private static void WaitSubmitted()
        {
            // The submitter is read once, and the wait ends when its submitted count reaches its
            // total; if both are already equal, for example 0 of 0, it returns at once.
            var submitter = ExamManager.Instance.CurrentTaskInfo.PaperController.AnswerSubmitter;
            WaitFor(() => submitter.SubmitedCount == submitter.TotalCount);
        }

        private static string Text(Control root, string name)
        {
            // Find searches all descendants; Single throws if the name is missing or appears more
            // than once.
            return root.Controls.Find(name, true).Single().Text;
        }

        private static IEnumerable<string> Texts(Control root)
        {
            // Depth first, each child's text comes before its descendants' texts and the root's
            // own text is left out; for example, a panel holding a label "A" yields the panel's
            // text and then "A".
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c.Text }.Concat(Texts(c)));
        }

        [Fact]
        public void WordHomework_OpensOnItsFirstWord_AnswersAreSubmittedAndMarked_AndTheGroupResultListsEachWord()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.Word, out detail);
            using (var form = new Form())
            using (var view = new WordMainView { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                // Showing the form creates the window handles before Active loads the first stage.
                form.Show();
                view.Active();
                // The title names the read-after stage at word 1 of the group's 2.
                Assert.Equal("Unit 1 单词 - 跟读(1/2)", Text(view, "lbTitle"));
                var words = ExamWordManager.Instance;
                var apple = words.CurWord;
                // The group holds two words: apple is the current, first word and banana the
                // second.
                var banana = words.CurGroupWords[1];

                // The read-after recording goes through the paper's submit queue and is then
                // polled for its mark, as the read-after view does.
                var controller = ExamManager.Instance.CurrentTaskInfo.PaperController;
                // The read-after answer is saved on the controller directly, with one second of
                // silence as the recording.
                controller.SaveAnswer(new QueueAnswer { Id = apple.Id, TopicType = TopicContentType.Listen, UserAnswer = Wav(1) });
                ((Button)view.Controls.Find("btnNext", true).Single()).PerformClick();
                ((Button)view.Controls.Find("btnNext", true).Single()).PerformClick();
                // After the two Next clicks the view has left read-after for the picture-choice
                // stage, again at word 1 of 2.
                Assert.Equal("Unit 1 单词 - 选图(1/2)", Text(view, "lbTitle"));
                // Takes the radio button of the option whose tag is the current word, which is the
                // right picture; Single fails if no option or several match.
                var right = view.Controls.Find("flpOptions", true).Single().Controls.OfType<UcChoiceWordPicture>()
                    .Select(p => p.rdo).Single(p => ((WordQuestionVo)p.Tag).Id == apple.Id);
                right.Checked = true;
                ((Button)view.Controls.Find("btnNext", true).Single()).PerformClick();
                // The move to the second word is awaited by pumping messages instead of being
                // asserted at once.
                WaitFor(() => Text(view, "lbTitle") == "Unit 1 单词 - 选图(2/2)");
                // A misspelt answer with score 0 for banana, which the analysis below shows marked
                // wrong.
                controller.SaveAnswer(new QueueAnswer { Id = banana.Id, TopicType = TopicContentType.DictationSpelling, UserAnswer = "banan", UserScore = 0 });
                WaitSubmitted();

                // CheckWord polls the mark of apple's read-after recording, and the asserts expect
                // it finished with a positive score.
                var read = words.CheckWord(logId, apple.Id, TopicContentType.Listen);
                Assert.Equal(ScoreStatus.评分完成, read.Status);
                Assert.True(read.Score > 0);
                // Group 1's analysis lists both words in group order, apple's picture test marked
                // right and banana's spelling marked wrong, while group 2 has no items.
                var result = WordManager.Instance.WordAnalysis(logId, 1);
                Assert.Equal(new[] { "apple", "banana" }, result.Items.Select(p => p.Title));
                Assert.Equal("√", result.Items[0].Items.Single(p => p.Type == TopicContentType.Test).Text);
                Assert.Equal("×", result.Items[1].Items.Single(p => p.Type == TopicContentType.DictationSpelling).Text);
                Assert.Empty(WordManager.Instance.WordAnalysis(logId, 2).Items);
            }
        }

        [Fact]
        public void WordStages_ListenTestDictationChineseDictationSpelling_FollowEachOtherOverTheGroupsWords()
        {
            // Runs on the word manager alone: empty-id word data and two new words, starting at
            // the first word's Listen step.
            var words = ExamWordManager.Instance;
            words.InitWordData(Guid.Empty);
            words.CurGroupWords = new List<WordQuestionVo> { new WordQuestionVo { Id = Guid.NewGuid() }, new WordQuestionVo { Id = Guid.NewGuid() } };
            words.CurWordInfo.WordIndex = 0;
            words.CurWordInfo.ContentType = TopicContentType.Listen;
            // Stepping back from the very first step gives null.
            Assert.Null(words.LastWord());

            var steps = new List<TopicContentType>();
            // Each stage covers both words in turn, so after the starting Listen on word 1 the
            // calls yield Listen on word 2, then Test, DictationChinese and DictationSpelling for
            // word 1 and word 2 each, seven steps in all before the null.
            for (var word = words.NextWord(); word != null; word = words.NextWord())
                steps.Add(word.Type);

            Assert.Equal(new[] { TopicContentType.Listen, TopicContentType.Test, TopicContentType.Test, TopicContentType.DictationChinese,
                TopicContentType.DictationChinese, TopicContentType.DictationSpelling, TopicContentType.DictationSpelling }, steps.ToArray());
            // Once the end is reached the current word is still the second one.
            Assert.Equal(words.CurGroupWords[1].Id, words.CurWordInfo.WordId);
            // After one more NextWord past the end, two LastWord calls land on the second word's
            // Chinese-dictation step, as the asserts check.
            words.NextWord();
            words.LastWord();
            var back = words.LastWord();
            Assert.Equal(TopicContentType.DictationChinese, back.Type);
            Assert.Equal(words.CurGroupWords[1].Id, back.Id);
        }

        [Fact]
        public void TextHomework_FirstSentenceAndPassageRecorded_ResultShowsTheSentenceRowAndTheRecitation()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.Text, out detail);
            var text = ExamTextManager.Instance;
            // Loads the log's sentences and makes the first one current.
            text.InitText_Answer(logId, false);
            var first = text.CurText;
            using (var sentence = new TextItemView())
            {
                // The first sentence is bound in its item view and a two-second recording is saved
                // through it.
                sentence.BindContent(first, false);
                sentence.SaveAnswer(Wav(2));
            }
            // Advances to the last item, which is asserted below to be the whole-passage
            // Statement.
            while (text.NextText() != null)
            {
            }
            Assert.Equal(TopicContentType.Statement, text.CurText.Type);
            using (var passage = new TextReciteView())
            {
                passage.BindContent(text.CurText, false);
                // The recitation gets a three-second recording through the recite view.
                passage.SaveAnswer(Wav(3));
            }
            WaitSubmitted();
            // The first sentence must be marked finished before the task is ended.
            Assert.Equal(ScoreStatus.评分完成, TaskManager.Instance.CheckTopic(logId, first.Id, first.Type).Status);
            Assert.True(TaskManager.Instance.EndTask(logId, DateTime.Now, 30));

            using (var result = new ViewTextResult())
            {
                // The result view is filled from the log's analysis and all its texts are gathered
                // recursively: the sentence row, a row for two further items and the whole-passage
                // row must appear, and the not-read marker must not.
                result.InitData(text.TextAnalysis(logId));
                var shown = Texts(result).ToList();
                Assert.Contains("Good morning, Helen!", shown);
                Assert.Contains("…… 另有 2 项", shown);
                Assert.Contains("全文朗读", shown);
                Assert.DoesNotContain("未朗读", shown);
            }
        }

        [Fact]
        public void TextMainView_ThePassagesScore_IsKeptOnThePassage()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.Text, out detail);
            var text = ExamTextManager.Instance;
            text.InitText_Answer(logId, false);
            // The first sentence's score is kept to check that polling the passage leaves it
            // alone.
            var firstScore = text.AllSentences.First().UserScore;
            while (text.NextText() != null)
            {
            }
            // The view is not shown; its current item, its sentence list and its question view are
            // set by reflection, as if it were on the passage.
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            using (var view = new TextMainView())
            using (var passage = new TextReciteView())
            {
                passage.BindContent(text.CurText, false);
                passage.SaveAnswer(Wav(3));
                typeof(TextMainView).GetField("questionView", flags).SetValue(view, passage);
                typeof(TextMainView).GetField("allText", flags).SetValue(view, text.AllSentences);
                typeof(TextMainView).GetField("_CurText", flags).SetValue(view, text.CurText);
                WaitSubmitted();
                // The poll handler is called directly on each pass until the passage has a score,
                // then the first sentence's score must be unchanged.
                var tick = typeof(TextMainView).GetMethod("timerPolling_Tick", flags);
                WaitFor(() =>
                {
                    tick.Invoke(view, new object[] { null, EventArgs.Empty });
                    return !string.IsNullOrEmpty(text.CurText.UserScore);
                });
            }
            Assert.Equal(firstScore, text.AllSentences.First().UserScore);
        }

        [Fact]
        public void TextMainView_HandInCancelledOnThePassage_GoesOnWithThePassage_WhichRecords()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.Text, out detail);
            var text = ExamTextManager.Instance;
            text.InitText_Answer(logId, false);
            while (text.NextText() != null)
            {
            }
            // 取消 in the hand-in question.
            EventHandler cancel = null;
            // The Idle handler waits until a ConfirmDialog is open, then unhooks itself and sets
            // Cancel, which closes the modal dialog; it is declared null first so the lambda can
            // remove itself.
            cancel = (s, e) =>
            {
                var ask = Application.OpenForms.OfType<DRAVOFEN.Student.PC.UI.Dialogs.ConfirmDialog>().FirstOrDefault();
                if (ask == null)
                    return;
                Application.Idle -= cancel;
                ask.DialogResult = DialogResult.Cancel;
            };
            Application.Idle += cancel;
            using (new MainWindowStandIn())
            using (var form = new Form())
            using (var view = new TextMainView { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                form.Show();
                view.Active();
                // lbTitle is read through its private field so its text can be compared after the
                // clicks.
                var title = (Label)typeof(TextMainView).GetField("lbTitle", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
                // After the NextText loop the view opens on the passage, so this is the passage's
                // title.
                var passage = title.Text;
                ((Button)view.Controls.Find("btnNext", true).Single()).PerformClick();
                // OnClick is called by reflection to run btnRecord's click handlers directly; the
                // title must stay on the passage and the shared recorder must be recording.
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                click.Invoke(view.Controls.Find("btnRecord", true).Single(), new object[] { EventArgs.Empty });

                Assert.Equal(passage, title.Text);
                Assert.True(DRAVOFEN.Media.SingletonRecorder.Instance.IsRecording);
                // Leaving the page stops the recording and lets go of the shared recorder.
                view.Deactivating(new System.ComponentModel.CancelEventArgs());
            }
        }

        [Fact]
        public void ReadAloud_RecordingStoppedByHand_IsUploadedAndScored_ItsSymbolShows_AndTheCardsAnalysisListsIt()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.ReadAloud, out detail);
            var read = ExamReadManager.Instance;
            // Loads the reading paper for the log into PaperInfo.
            read.GetContents(detail.HWContent.ContentId, logId);
            var item = read.PaperInfo.Items[0];

            // The reading window fetches the items' audio and opens on the first item.
            using (var window = new ReadMainView(logId, read.PaperInfo))
            {
                // Showing the window fetches the items' audio and opens on item 1 of 3.
                window.Show();
                Assert.True(File.Exists(item.LocalPath));
                Assert.Equal("跟读 1/3", Text(window, "lbProgress"));
                var record = window.Controls.Find("btnRecord", true).Single();
                var click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                // Two clicks half a second apart start the recording and then stop it by hand.
                click.Invoke(record, new object[] { EventArgs.Empty });
                System.Threading.Thread.Sleep(500);
                click.Invoke(record, new object[] { EventArgs.Empty });
                // Cached before it is scored, the answer has no result yet.
                Assert.NotNull(read.GetUserAnswer(item.Id));
                // Right after the stop the answer is cached but has no scored result, which is
                // then awaited.
                Assert.Null(read.GetAnswer(item.Id));
                WaitFor(() => read.GetAnswer(item.Id) != null);
            }
            var scored = read.GetAnswer(item.Id);
            Assert.Equal(ScoreStatus.Success, scored.Status);
            // The single phoneme of the scored answer is looked up, and its symbol must come with
            // two files.
            var symbol = TaskManager.Instance.ViewSymbol(scored.Data.Phonemes.Single().Key);
            Assert.Equal("/iː/", symbol.Title);
            Assert.Equal(2, symbol.Files.Length);

            // The analysis's first group holds the item with the same result and its second group
            // is empty; the log must also have an end time.
            var analysis = TaskManager.Instance.ReadAnalysis(logId);
            Assert.Equal(scored.Result, analysis.Data[0].Items.Single().Result);
            Assert.Empty(analysis.Data[1].Items);
            Assert.True(TaskManager.Instance.ViewTask(detail.Id).Logs.Single(p => p.LogID == logId).EndTime > 0);
        }

        /// <summary>
        /// Audio the reading window finds missing is fetched in the download dialog, which closes
        /// itself after the last file: it closed by a call that waited on the download thread, which
        /// held the task's lock that closing the dialog takes, and both threads waited for good.
        /// </summary>
        [Fact]
        public void ReadAloud_AudioNotCachedYet_IsFetched_AndTheDownloadDialogClosesByItself()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.ReadAloud, out detail);
            ExamReadManager.Instance.GetContents(detail.HWContent.ContentId, logId);
            var items = ExamReadManager.Instance.PaperInfo.Items;
            // Deletes every cached audio file of the items so the next call has to fetch each one.
            foreach (var cached in TaskHelper.TryGetReadFile(items).Values)
                File.Delete(cached);

            var fetched = TaskHelper.TryGetReadFile(items);

            // Every item gets a path and every path exists on disk.
            Assert.Equal(items.Length, fetched.Count);
            Assert.All(fetched.Values, p => Assert.True(File.Exists(p)));
        }

        [Fact]
        public void EmptyRecording_IsDroppedFromTheSubmitQueue_NothingReachesTheServer()
        {
            HWDetailsVo detail;
            var logId = Open(PaperType.Text, out detail);
            ExamTextManager.Instance.InitText_Answer(logId, false);
            var sentence = ExamTextManager.Instance.CurText;

            // The sentence's answer is saved with an empty UserAnswer; after the queue reports all
            // answers submitted, the topic ID from CheckTopic is compared with Guid.Empty.
            ExamManager.Instance.CurrentTaskInfo.PaperController.SaveAnswer(new QueueAnswer { Id = sentence.Id, TopicType = sentence.Type, UserAnswer = string.Empty });
            WaitSubmitted();

            Assert.Equal(Guid.Empty, TaskManager.Instance.CheckTopic(logId, sentence.Id, sentence.Type).ID);
        }
    }
}

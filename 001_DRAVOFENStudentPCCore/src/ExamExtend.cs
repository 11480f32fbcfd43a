/*
 * Extension methods that map word and text entities from a package to the view objects shown to
 * the user.
 */
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Word;

namespace DRAVOFEN.Student.PC.Core
{
    public static class ExamExtend
    {
        public static WordQuestionVo ToWord(this Model.Entities.Word.WordItem word)
        {
            if (word == null)
                return null;

            WordQuestionVo wordVo = new WordQuestionVo
            {
                Id = word.ID,
                Audio = word.Audio,
                Disturb = word.Disturb,
                Example = word.Example,
                ExampleImage = word.ExampleImage,
                Explain = word.Explain,
                Phonetic = word.Phonetic,
                Syllable = word.Syllable,
                Title = word.Title
            };

            string substr = "\n";
            // Line breaks in the explanation become full-width semicolons, which keeps it on one
            // line.
            wordVo.Explain = wordVo.Explain?.Replace(substr, "；");

            if (string.IsNullOrEmpty(wordVo.Example?.Trim()))
                return wordVo;

            int index = wordVo.Example.IndexOf("\n");
            // Splits the example at its first line break, e.g. "Hello.\n你好。" gives ExampleEn
            // "Hello." and ExampleCH "你好。". Substring(index) starts at the break, which Trim
            // removes. With no break, or a break at the very start, both stay unset.
            if (index > 0)
            {
                wordVo.ExampleEn = wordVo.Example.Substring(0, index)?.Trim();
                wordVo.ExampleCH = wordVo.Example.Substring(index)?.Trim();
            }

            return wordVo;
        }

        public static TextQuestionVo ToText(this TextItem text)
        {
            if (text == null)
                return null;
            // Text items always map to the Card content type.
            return new TextQuestionVo()
            {
                Id = text.UniqueID,
                Audio = text.Audio,
                Score = text.Score,
                Title = text.Title,
                Role = text.Role,
                Type = TopicContentType.Card
            };
        }
    }
}

/*
 * Extension methods for converting word entities into view objects. ToWordVo copies a WordItem's
 * fields into a WordQuestionVo along with the given index. It doubles each ampersand in the
 * explanation. It also splits a multi-line example into an English part and a Chinese part.
 */
using System;
using System.IO.Compression;
using System.Linq;
using System.Timers;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model.Entities.Word;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 拓展函数集合
    /// </summary>
    public static class FuntionExpand
    {
        
        /// <summary>
        /// Returns null for a null word. Otherwise index is copied as given, with no range check.
        /// </summary>
        public static WordQuestionVo ToWordVo(this WordItem word, int index)
        {
            if (word == null)
            {
                return null;
            }
            var wordVo = new WordQuestionVo
            {
                Id = word.ID,
                Audio = word.Audio,
                Disturb = word.Disturb,
                Example = word.Example,
                ExampleImage = word.ExampleImage,
                Explain = word.Explain,
                Phonetic = word.Phonetic,
                Syllable = word.Syllable,
                Title = word.Title,
                Index = index
            };
            //替换UI显示的释义
            wordVo.Explain= wordVo.Explain?.Replace("&","&&");
            // An example that is null or only whitespace leaves ExampleEn and ExampleCH unset.
            if (wordVo.Example != null && !string.IsNullOrEmpty(wordVo.Example.Trim()))
            {
                char word_break = '\n';
                string[] exampleLines = wordVo.Example.Split(new char[] { word_break });
                wordVo.ExampleEn = exampleLines.ElementAtOrDefault(0)?.Trim();
                wordVo.ExampleCH = exampleLines.ElementAtOrDefault(1)?.Trim();
            }
            return wordVo;
        }
       
    }
}

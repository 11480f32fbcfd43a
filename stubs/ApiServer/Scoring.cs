// Stand-in for the API server's marking. Choice and written answers are marked against the key of
// the paper; speech scoring is not rebuilt: a recording gets a plain score from its length
// against the length it should have.
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Model;
using Newtonsoft.Json;

namespace ApiServer
{
    public static class Scoring
    {
        private const string GOOD = "#2DB84C";
        private const string MIDDLE = "#FF9900";
        private const string BAD = "#FF3333";

        /// <summary>
        /// A choice answer is the option's index (as the client's choice views keep it), its letter
        /// or its text; the key is the item's Correct index.
        /// </summary>
        public static decimal Choice(QuestionItem item, string answer)
        {
            var options = item.Answers ?? new System.Collections.Generic.List<string>();
            var text = (answer ?? string.Empty).Trim().Trim('"');
            int index;
            if (!int.TryParse(text, out index))
            {
                if (text.Length == 1 && char.IsLetter(text[0]))
                    index = char.ToUpperInvariant(text[0]) - 'A';
                else
                    index = options.FindIndex(p => Same(p, text));
            }
            return index == item.Correct ? item.Score : 0;
        }

        /// <summary>
        /// A written answer scores in full when it matches one of the example answers, ignoring
        /// case, spacing and end punctuation.
        /// </summary>
        public static decimal Written(QuestionItem item, string answer)
        {
            var keys = (item.ExampleAnswer ?? Enumerable.Empty<string>()).Concat(item.ExampleAnswerKey ?? Enumerable.Empty<string>());
            return keys.Any(k => Same(k, answer)) ? item.Score : 0;
        }

        /// <summary>
        /// A blank-filling answer is the JSON array of its blanks, as the client's view sends it;
        /// it scores in full when each blank matches its example answer.
        /// </summary>
        public static decimal Blanks(QuestionItem item, string answer)
        {
            string[] blanks;
            try
            {
                blanks = JsonConvert.DeserializeObject<string[]>(answer ?? string.Empty) ?? new string[0];
            }
            catch (JsonException)
            {
                blanks = new[] { answer };
            }
            var keys = item.ExampleAnswer ?? new System.Collections.Generic.List<string>();
            return keys.Count > 0 && blanks.Length == keys.Count && keys.Select((k, i) => Same(k, blanks[i])).All(p => p) ? item.Score : 0;
        }

        public static bool Same(string a, string b)
        {
            return Normalize(a) == Normalize(b) && Normalize(a).Length > 0;
        }

        private static string Normalize(string s)
        {
            s = Regex.Replace((s ?? string.Empty).Trim().ToLowerInvariant(), @"\s+", " ");
            return s.TrimEnd('.', '!', '?', '。', '！', '？');
        }

        /// <summary>
        /// A recording as long as expected, or longer, scores in full; a shorter one in proportion.
        /// </summary>
        public static decimal Recording(double seconds, double expected, decimal total)
        {
            if (expected <= 0)
                expected = 1;
            var share = Math.Min(1.0, Math.Max(0.0, seconds) / expected);
            return Math.Round(total * (decimal)share, 1);
        }

        /// <summary>
        /// The length of a WAV (from its header) or MP3 (from its frames' bit rate) recording.
        /// </summary>
        public static double AudioSeconds(byte[] data)
        {
            if (data == null || data.Length < 12)
                return 0;
            if (Encoding.ASCII.GetString(data, 0, 4) == "RIFF" && Encoding.ASCII.GetString(data, 8, 4) == "WAVE")
            {
                int byteRate = 0;
                for (int pos = 12; pos + 8 <= data.Length;)
                {
                    var id = Encoding.ASCII.GetString(data, pos, 4);
                    var size = BitConverter.ToInt32(data, pos + 4);
                    if (id == "fmt " && pos + 16 <= data.Length)
                        byteRate = BitConverter.ToInt32(data, pos + 16);
                    if (id == "data")
                        return byteRate > 0 ? Math.Min(size, data.Length - pos - 8) / (double)byteRate : 0;
                    pos += 8 + size + (size & 1);
                }
                return 0;
            }
            // MPEG audio frame header: bit rate index of MPEG-1 Layer III.
            for (int i = 0; i + 4 <= data.Length; i++)
            {
                if (data[i] == 0xFF && (data[i + 1] & 0xE0) == 0xE0)
                {
                    int[] rates = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
                    var index = data[i + 2] >> 4;
                    return index > 0 && index < rates.Length ? (data.Length - i) * 8.0 / (rates[index] * 1000) : 0;
                }
            }
            return 0;
        }

        public static byte[] FromBase64(string answer)
        {
            try
            {
                return string.IsNullOrEmpty(answer) ? new byte[0] : Convert.FromBase64String(answer);
            }
            catch (FormatException)
            {
                return null;
            }
        }

        /// <summary>
        /// Text sent as Base64 of its UTF-8 bytes, as the client sends written answers; text that
        /// is not Base64 is taken as it is.
        /// </summary>
        public static string TextOf(string answer)
        {
            var bytes = FromBase64(answer);
            if (bytes == null)
                return answer;
            var text = new UTF8Encoding(false, true);
            try
            {
                return text.GetString(bytes);
            }
            catch (ArgumentException)
            {
                return answer;
            }
        }

        public static ScoreLevel Level(decimal score, decimal total)
        {
            var rate = total > 0 ? score / total : 0;
            return rate >= 0.8m ? ScoreLevel.good : rate >= 0.6m ? ScoreLevel.middle : ScoreLevel.bad;
        }

        /// <summary>
        /// The words of a text coloured by how well the recording scored.
        /// </summary>
        public static TopicChar[] Chars(string text, decimal score, decimal total)
        {
            var color = Color(score, total);
            return Regex.Split(text ?? string.Empty, @"(?<=\s)").Where(p => p.Length > 0)
                .Select(p => new TopicChar { Text = p, Color = color }).ToArray();
        }

        /// <summary>
        /// The colour of a mark's level.
        /// </summary>
        public static string Color(decimal score, decimal total)
        {
            var level = Level(score, total);
            return level == ScoreLevel.good ? GOOD : level == ScoreLevel.middle ? MIDDLE : BAD;
        }

        /// <summary>
        /// The grade the client colours a result by: A+ at the good level, A to D through the
        /// middle level, E below it.
        /// </summary>
        public static string Grade(decimal score, decimal total)
        {
            var rate = total > 0 ? score / total : 0;
            return rate >= 0.8m ? "A+" : rate >= 0.75m ? "A" : rate >= 0.7m ? "B" : rate >= 0.65m ? "C" : rate >= 0.6m ? "D" : "E";
        }

        public static string Text(decimal score)
        {
            return score.ToString("0.#");
        }
    }
}

/*
 * Fetches a homework item's content; the reply holds a PaperType plus separate optional payloads
 * for a paper, a text, a word list and a read item.
 */
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Task;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetContentRequest : AbstractRequest<GetContentResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetContent";
        }

        public string id { get; set; }
    }
    public class GetContentResponse
    {
        public string ID { get; set; }

        public PaperType ContentType { get; set; }

        public string ContentID { get; set; }

        /// <summary>
        /// Paper, Text, Word and Read are independent properties; nothing in this class ties which
        /// one is filled to ContentType.
        /// </summary>
        public PaperInfo Paper { get; set; }

        public TextInfo Text { get; set; }

        public WordInfo Word { get; set; }

        /// <summary>
        /// Read reuses HWItem.ReadInfo from the task model rather than a nested type.
        /// </summary>
        public HWItem.ReadInfo Read { get; set; }

        public class PaperInfo
        {
            public decimal Score { get; set; }

            public QuesItem[] Items { get; set; }

        }
        public class QuesItem
        {
            public string Title { get; set; }

            /// <summary>
            /// Question Score is a string while PaperInfo.Score is a decimal, so summing item
            /// scores needs parsing first.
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

        /// <summary>
        /// Words come in groups, each an array of ID and word pairs; Types lists the content types
        /// used by the word task.
        /// </summary>
        public class WordInfo
        {
            /// <summary>
            /// 分组
            /// </summary>
            public WordGroup[] Group { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public TopicContentType[] Types { get; set; }
        }

        public class WordGroup
        {
            public WordItem[] Items { get; set; }
        }

        public class WordItem
        {
            public string ID { get; set; }

            public string Word { get; set; }
        }
    }
   
}

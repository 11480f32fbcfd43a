/*
 * Extension methods that tell whether a question or topic type needs a voice recording. There is
 * one overload each for QuestionTypeV2, QuestionType and TopicContentType, and any value not
 * listed in a switch returns false.
 */
namespace DRAVOFEN.Student.PC.Model
{
    public static class QuestionTypeV2Expansion
    {
        /// <summary>
        /// 是否需要录音
        /// </summary>
        /// <returns></returns>
        public static bool IsRecording(this QuestionTypeV2 type)
        {
            switch (type)
            {
                // Aliases that share these values, such as T6, T10 and Read, also return true,
                // while T5 and SimpleQral map to Answer and return false.
                case QuestionTypeV2.Record:
                case QuestionTypeV2.Retell:
                case QuestionTypeV2.Reading:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unlike QueueAnswer.IsRecording, this overload returns false for 单词朗读.
        /// </summary>
        public static bool IsRecording(this QuestionType type)
        {
            switch (type)
            {
                case QuestionType.听后回答:
                case QuestionType.转述信息:
                case QuestionType.短文朗读:
                    return true;
            }
            return false;
        }

        public static bool IsRecording(this TopicContentType type)
        {
            switch (type)
            {
                case TopicContentType.Reading:
                case TopicContentType.Recite:
                case TopicContentType.TextReading:
                case TopicContentType.TextTalk:
                    return true;
            }
            return false;
        }
    }
}

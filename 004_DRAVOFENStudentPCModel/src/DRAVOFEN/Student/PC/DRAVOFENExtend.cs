/*
 * Maps the client's QuestionType values onto the server's QuestionTypeV2 values through one
 * extension method, so callers can write type.ToServerQuestionType().
 */
using DRAVOFEN.Student.PC.Model;
namespace DRAVOFEN.Student.PC
{
    public static class DRAVOFENExtend
    {
        /// <summary>
        /// The mapping is many-to-one: some QuestionType values share a single QuestionTypeV2
        /// value.
        /// </summary>
        public static QuestionTypeV2 ToServerQuestionType(this QuestionType type)
        {
            switch (type)
            {
                // Both 听后选择 and 读后选择 fall through to the same QuestionTypeV2.Choice.
                case QuestionType.听后选择:
                case QuestionType.读后选择:
                    return QuestionTypeV2.Choice;
                case QuestionType.听后回答:
                    return QuestionTypeV2.Record;
                case QuestionType.听后记录:
                    return QuestionTypeV2.Fill;
                case QuestionType.转述信息:
                    return QuestionTypeV2.Retell;
                case QuestionType.短文朗读:
                    return QuestionTypeV2.Reading;
                case QuestionType.单词朗读:
                    return QuestionTypeV2.WordReading;
                case QuestionType.听后选图:
                    return QuestionTypeV2.ChoiceImg;
                case QuestionType.读后问答:
                    return QuestionTypeV2.Answer;
                // Any QuestionType value without its own case comes back as QuestionTypeV2.Unkown
                // instead of throwing, and this includes an integer cast to QuestionType that
                // matches no member.
                default:
                    return QuestionTypeV2.Unkown;
            }
        }
    }
}

/*
 * Holds shared settings as mutable static fields rather than constants: two date-time format
 * strings plus integer values for recording and recitation lengths, a word score, a word wait and
 * a task execution count. Any code can change them at run time.
 */
namespace DRAVOFEN.Student.PC.UI
{
    public static class Consts
    {
        public static string TimeFormat = "MM-dd HH:mm";
        public static string DataTimeFormat = "yyyy-MM-dd HH:mm";


        public static int WordRecordSecond = 5;
        public static int PhraseRecordSecond = 10;
        public static int SentenceRecordSecond = 20;

        public static int WordScore = 10;
        public static int WordWaitMillSecond = 500;

        public static int TextRecordSecond = 20;
        public static int TextReciteSecond = 120;

        public static int TaskExecCount = 3;
    }
}

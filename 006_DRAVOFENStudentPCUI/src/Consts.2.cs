/*
 * Application-wide settings: date and time display formats, the letters used for choice options,
 * recording lengths and a wait for word and text practice, a per-word score and a retry count for
 * fetching task results. They are mutable static fields rather than constants, so any code can
 * change them at runtime.
 */
namespace DRAVOFEN.Student.PC.UI
{
    using System;

    public static class Consts
    {
        /// <summary>
        /// This short format leaves out the year; DataTimeFormat adds it.
        /// </summary>
        public static String TimeFormat = "MM-dd HH:mm";
        public static String DataTimeFormat = "yyyy-MM-dd HH:mm";

        public static String ChoiceOptions = "ABCDEFG";

        /// <summary>
        /// 单词录音时间
        /// </summary>
        public static int WordRecordSecond = 4;

        public static int WordScore = 10;

        public static int WordWaitMillSecond = 500;

        /// <summary>
        /// 文章朗读录音时间
        /// </summary>
        public static int TextRecordSecond = 20;

        /// <summary>
        /// 文章背诵录音时间
        /// </summary>
        public static int TextReciteSecond = 120;

        /// <summary>
        /// 重做请求任务结果次数
        /// </summary>
        public static int TaskExecCount = 3;
    }
}

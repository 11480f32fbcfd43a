namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 通用音频
    /// </summary>
    public class CommonAudio
    {
        /// <summary>
        /// 开始录音
        /// </summary>
        public const string StartRecording = @"common\start.mp3";

        /// <summary>
        /// 停止录音
        /// </summary>
        public const string StopRecording = @"common\stop.mp3";

        /// <summary>
        /// 每次答题请使用手机清晰录音
        /// </summary>
        public const string record_2_tip = @"common\record_2_tip.mp3";

        /// <summary>
        /// 你所在位置的收录信号不好，请到其他信号较好的地方。请口慢他速度清晰表达
        /// </summary>
        public const string T3_1_TIP = @"common\t3_1_tip.mp3";

        /// <summary>
        /// 考试结束
        /// </summary>
        public const string End = @"common\end.mp3";
    }
}

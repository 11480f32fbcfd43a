namespace DRAVOFEN.Student.PC.Core.PaperResolve.V2
{
    /// <summary>
    /// Location of an extracted paper and the shared guide audio used with it.
    /// </summary>
    public class PaperFileInfo
    {

        /// <summary>
        /// 路径
        /// </summary>
        public string PaperPath { get; set; }


        /// <summary>
        /// 任务指导语音
        /// </summary>
        public string CommonAudioPath { get; set; }

    }
}

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// Unknown through Video take 0 to 3. Other is fixed at 10.
    /// </summary>
    public enum FileExtType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown,
        /// <summary>
        /// 图片
        /// </summary>
        Image,
        /// <summary>
        /// 音频
        /// </summary>
        Audio,
        /// <summary>
        /// 视频
        /// </summary>
        Video,
        /// <summary>
        /// 其它
        /// </summary>
        Other = 10,
    }
}

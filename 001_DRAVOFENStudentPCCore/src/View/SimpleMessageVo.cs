namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 简单消息-操作事件
    /// </summary>
    public class SimpleMessageVo
    {
        /// <summary>
        /// 试题指导语
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// 题描述
        /// </summary>
        public string Descr { get; set; }

        /// <summary>
        /// 音频地址
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// 音频文本
        /// </summary>
        public string AudioText { get; set; }
    }
}

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// Title may hold an image or file name; display should rely on ImgPath.
    /// </summary>
    public class QuestionVoBase
    {
        /// <summary>
        /// 显示标题/内容-可能为图片名称、文件名称、题目内容等， 前端显示请以 ImgPath 为准
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string ImgPath { get; set; }
    }
}

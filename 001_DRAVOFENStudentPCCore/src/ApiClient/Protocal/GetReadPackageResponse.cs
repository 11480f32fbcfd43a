using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 获取跟读资源
    /// </summary>
    public class GetReadPackageResponse
    {
        public string Title { get; set; }

        /// <summary>
        /// Items in server order; each may carry split points for its audio.
        /// </summary>
        public ReadContentItem[] Data { get; set; }
    }

    /// <summary>
    /// 跟读资源
    /// </summary>
    public class ReadContentItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 跟读文本
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 解说内容
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 音频URL
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 单词音标
        /// </summary>
        public string Phonetic { get; set; }

        /// <summary>
        /// 单词发音类型
        /// </summary>
        public ShowResultType PronType { get; set; }

        /// <summary>
        /// 文本类型
        /// </summary>
        public ReadContentType Type { get; set; }
        /// <summary>
        /// 语音切分点数组
        /// </summary>
        public KeyPoint[] Points { get; set; }
    }
}

using System.Collections.Generic;
using System.IO;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// Input for UpFileManager.Upload; FileStream must be set or the upload returns an empty token.
    /// </summary>
    public class UpFileParam
    {
        
        /// <summary>
        /// 上传业务的类型
        /// 1 bis译文、听力译文
        /// 2 纠音
        /// 3 普通语音评测
        /// 4 听译、齐说等上传音频文件标记
        /// 5  AI  课堂 表达QQ 自由表达
        /// </summary>
        public int Biz { get; set; }
        /// <summary>
        /// 上传目标存储区
        /// </summary>
        public StorageTypeEnum UploadTarget { get; set; }

        /// <summary>
        /// 上传URL
        /// </summary>
        public string UploadUrl { get; set; }

        /// <summary>
        /// 要上传的文件名
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// 要上传的数据流
        /// </summary>
        public Stream FileStream { get; set; }

        /// <summary>
        /// 上传时，携带的参数
        /// </summary>
        public Dictionary<string, string> MultipartParams { get; set; }
    }
}

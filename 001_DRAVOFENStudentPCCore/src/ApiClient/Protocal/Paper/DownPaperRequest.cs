/*
 * Asks the server where to download a paper package or shared audio package, and gets back the URL
 * and the file name to save it under. The request fixes its API path, and its properties say which
 * file is wanted: an ID, file type, paper type and subject paper ID.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Paper
{
    /// <summary>
    /// 试卷包、公共音频包下载地址请求
    /// </summary>
    public class DownPaperRequest : AbstractRequest<DownPaperResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Paper/DownPaper";
        }

        /// <summary>
        /// 试卷ID，公共音频时为州域ID
        /// </summary>
        public Guid ID { get; set; }

        public FileType Type { get; set; }

        public PaperType ContentType { get; set; }

        public Guid SubjectPaperId { get; set; }
    }

    /// <summary>
    /// 下载地址
    /// </summary>
    public class DownPaperResponse
    {
        public string Url { get; set; }

        /// <summary>
        /// 保存的文件名
        /// </summary>
        public string AttachName { get; set; }
    }
}

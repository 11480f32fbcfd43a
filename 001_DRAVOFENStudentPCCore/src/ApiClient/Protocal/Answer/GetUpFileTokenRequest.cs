using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    /// <summary>
    /// Step one of an upload: the server returns where and how to upload, and the resulting token
    /// goes into a Submit request.
    /// </summary>
    public class GetUpFileTokenRequest : AbstractRequest<GetUpFileTokenResponse>
    {
        /// <summary>
        /// 接口路径
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Student/Answer/GetUpFileToken";
        }
        /// <summary>
        /// 日志ID
        /// </summary>
        public Guid LogId { get; set; }
        /// <summary>
        /// 题目ID
        /// </summary>
        public Guid TopicId { get; set; }
        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get; set; }
        /// <summary>
        /// 文件大小
        /// </summary>
        public Int64 FileSize { get; set; }
    }
    /// <summary>
    /// Shared by answer, alpha and feedback uploads; UploadTarget picks the storage, and
    /// MultipartParams must be sent as form fields with the file to UploadUrl.
    /// </summary>
    public class GetUpFileTokenResponse
    {
        /// <summary>
        /// 生成的凭证信息
        /// </summary>
        public int Biz { get; set; }
        public StorageTypeEnum UploadTarget { get; set; }
        /// <summary>
        /// 阿里云Oss
        /// </summary>
        public string UploadUrl { get; set; }
        /// <summary>
        /// 上传文件名
        /// </summary>
        public string Filename { get; set; }
        /// <summary>
        /// Oss多参数
        /// </summary>
        public global::System.Collections.Generic.Dictionary<string,string> MultipartParams { get; set; }
     }
}

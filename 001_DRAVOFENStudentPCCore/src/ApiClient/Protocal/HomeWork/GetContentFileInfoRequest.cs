/*
 * Fetches the files attached to a homework content item by ID; each returned entry gives a direct
 * URL and a FileType.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class GetContentFileInfoRequest : AbstractRequest<GetContentFileInfoResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/hw/GetContentFileInfo";
        }

        public string ID { get; set; }
    }
  
    public class GetContentFileInfoResponse
    {
        /// <summary>
        /// Files may hold several entries of mixed types; nothing here orders or filters them.
        /// </summary>
        public FileInfo[] Files { get; set; }


        public class FileInfo
        {
            /// <summary>
            /// 直接是文件URL
            /// </summary>
            public string Url { get; set; }

            public FileType Type { get; set; }
        }
    }
}

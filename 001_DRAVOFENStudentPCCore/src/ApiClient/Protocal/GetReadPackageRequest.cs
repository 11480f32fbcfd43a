/*
 * Request for an in-class follow-reading package by Guid, answered by a title and a
 * ReadContentItem array.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 获取随堂练习跟读题请求
    /// </summary>
    public class GetReadPackageRequest : AbstractRequest<GetReadPackageResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Subject/getReadPackage";
        }

        public Guid Id { get; set; }
    }
}

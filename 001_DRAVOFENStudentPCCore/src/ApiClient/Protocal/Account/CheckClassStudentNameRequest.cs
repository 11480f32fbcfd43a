/*
 * Request sent with a class ID and a student name to the CheckClassStudentName endpoint; the reply
 * is read as a CommonResponse.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class CheckClassStudentNameRequest : AbstractRequest<CommonResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/CheckClassStudentName";
        }
        /// <summary>
        /// 班级ID
        /// </summary>
        public Guid ClassID { get; set; }
        /// <summary>
        /// 学生名称
        /// </summary>
        public string StuName { get; set; }
    }
}

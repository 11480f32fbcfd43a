/*
 * Asks the GetClass endpoint for the student's class; the reply gives the student's name and
 * phone, the teacher ID, the class name and Guid, and a ReviewStatus for the class membership.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class GetClassRequest : AbstractRequest<GetClassResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/GetClass";
        }
    }

    public class GetClassResponse
    {
        public string Name { get; set; }

        public string Phone { get; set; }

        public string TeacherID { get; set; }

        public string ClassName { get; set; }

        public Guid ClassID { get; set; }

        public ReviewStatus Status { get; set; }
    }
}

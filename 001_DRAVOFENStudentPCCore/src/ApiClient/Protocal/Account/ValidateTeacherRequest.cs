/*
 * Checks a teacher key; the reply gives the teacher's Guid, name and school and lists the
 * teacher's classes.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account
{
    public class ValidateTeacherReqeust : AbstractRequest<ValidateTeacherResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Account/ValidateTeacher";
        }

        public string Key { get; set; }

    }

    public class ValidateTeacherResponse
    {
        public Guid TeacherID { get; set; }

        public string TeacherSchool { get; set; }

        public string TeacherName { get; set; }

        /// <summary>
        /// Each item pairs a class Guid with its display name.
        /// </summary>
        public ClassItem[] Items { get; set; }

        public class ClassItem
        {
            public Guid ClassID { get; set; }

            public string Name { get; set; }
        }
    }
}

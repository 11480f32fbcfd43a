using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// The same shape is returned both by login and by the user info request.
    /// </summary>
    public class LoginResponse
    {

        /// <summary>
        /// 获取或设置用户的Id。
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 获取或设置用户的数字Id。
        /// </summary>
        public int AitNumber { get; set; }

        /// <summary>
        /// 获取或设置登录用户名
        /// </summary>
        public string LoginName { get; set; }

        /// <summary>
        /// 获取或设置该用户的实际姓名。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 获取或设置学生所处的年级 
        /// </summary>
        public Grade Grade { get; set; }

        /// <summary>
        /// 学号……
        /// </summary>
        public string StuNO { get; set; }
        /// <summary>
        /// 准考证号
        /// </summary>
        public string ExamNO { get; set; }

        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// 头像地址
        /// </summary>
        public string HeadImage { get; set; }

        /// <summary>
        /// 城市对象
        /// </summary>
        public IDAndTitle UserCity { get; set; }
        /// <summary>
        /// 区域对象
        /// </summary>
        public IDAndTitle UserArea { get; set; }

        /// <summary>
        /// 获取或设置该用户所处的学校
        /// </summary>
        public IDAndTitle UserSchool { get; set; }
        /// <summary>
        /// 获取或设置该用户所处的班级
        /// </summary>
        public IDAndTitle UserClass { get; set; }

        public string GradeText { get; set; }

        /// <summary>
        /// 获取该用户所属账户州域ID...
        /// </summary>
        public Guid AreaID { get; set; }

        public VipItem VIP { get; set; }

        public EnumSex Sex { get; set; }
    }
}

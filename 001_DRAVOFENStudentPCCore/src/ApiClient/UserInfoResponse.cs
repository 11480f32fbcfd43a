using System;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class UserInfoResponse
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid ID { get; set; }
        /// <summary>
        /// 用户编号
        /// </summary>
        public int AitNumber { get; set; }
        /// <summary>
        /// 用户登陆名(根据AitNumber 或 Phone)
        /// </summary>
        public string LoginNameEx
        {
            // Phone wins when it is non-empty; otherwise the numeric AitNumber is used as text, so
            // the result is never null.
            get
            {
                if (!string.IsNullOrEmpty(Phone))
                {
                    return Phone;
                }

                return AitNumber.ToString();
            }
        }
        /// <summary>
        /// 用户登录昵称
        /// </summary>
        public string LoginName { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 年级
        /// </summary>
        public Grade Grade { get; set; }
        /// <summary>
        /// 学号
        /// </summary>
        public string StuNO { get; set; }
        /// <summary>
        /// 考号
        /// </summary>
        public string ExamNO { get; set; }
        /// <summary>
        /// 联系方式
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        public string HeadImage { get; set; }
        /// <summary>
        /// 城市
        /// </summary>
        public IDAndTitle UserCity { get; set; }
        /// <summary>
        /// 区域
        /// </summary>
        public IDAndTitle UserArea { get; set; }
        /// <summary>
        /// 校区
        /// </summary>
        public IDAndTitle UserSchool { get; set; }
        /// <summary>
        /// 班级
        /// </summary>
        public IDAndTitle UserClass { get; set; }
        /// <summary>
        /// 年级文本
        /// </summary>
        public string GradeText { get; set; }
        /// <summary>
        /// 区域ID
        /// </summary>
        public Guid AreaID { get; set; }
        /// <summary>
        /// VIP信息
        /// </summary>
        public VipItem VIP { get; set; }

        /// <summary>
        /// Not documented above; the value comes straight from the reply as EnumSex.
        /// </summary>
        public EnumSex Sex { get; set; }
    }
}

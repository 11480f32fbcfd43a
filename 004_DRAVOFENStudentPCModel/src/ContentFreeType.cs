using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 答题内容类型
    /// </summary>
    public enum ContentFreeType
    {
        /// <summary>
        /// 普通课程
        /// </summary>
        [EnumDescr("免费")]
        Common = 0,

        /// <summary>
        /// 会员体验课
        /// </summary>
        [EnumDescr("会员专享")]
        Experience = 1,

        /// <summary>
        /// 会员正式课
        /// </summary>
        [EnumDescr("正式会员专享")]
        Regular = 2
    }
}

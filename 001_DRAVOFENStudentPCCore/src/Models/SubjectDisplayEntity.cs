using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.Models
{
    /// <summary>
    /// 科目显示的实体对象
    /// </summary>
    public class SubjectDisplayEntity
    {
        /// <summary>
        /// 标识 科目,能力评估ID
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// 说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 图片，科目图标
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 用户完成状态
        /// </summary>
        public int UserCompleteStatus { get; set; }

        /// <summary>
        /// 计费方式
        /// </summary>
        public int ChargeMode { get; set; }

        /// <summary>
        /// 新标记
        /// </summary>
        public bool NewFlag { get; set; }

        /// <summary>
        /// 科目类型：1教育学科：2能力评估；3 词汇
        /// </summary>
        public SubjectType Type { get; set; }

        /// <summary>
        /// 试卷数量
        /// </summary>
        public int PaperCount { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public PaperType PaperType { get; set; }

    }
}

using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.PaperResolve.V2
{
    /// <summary>
    /// 题板块
    /// </summary>
    public class QuestionItem
    {
        /// <summary>
        /// 惟一标识
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标识
        /// </summary>
        public System.Guid UniqueID { get; set; }

        /// <summary>
        /// 题目
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public QuestionTypeV2 Type { get; set; }

        /// <summary>
        /// 图片地址的集合
        /// </summary>
        public IEnumerable<string> ImgList { get; set; }

        /// <summary>
        /// 题目音频
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 部分
        /// </summary>
        public string Part { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 题目分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 正确答案 - 选择题使用
        /// </summary>
        public int Correct { get; set; }

        /// <summary>
        /// 示例答案 
        /// </summary>
        public List<string> ExampleAnswer { get; set; }

        /// <summary>
        /// 示例答案的KEY
        /// </summary>
        public List<string> ExampleAnswerKey { get; set; }

        /// <summary>
        /// 范文
        /// </summary>
        public string ExampleContent { get; set; }

        /// <summary>
        /// 限制（填空数量）
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// 参考答案
        /// </summary>
        public List<string> Answers { get; set; }

        ///<summary>
        ///字幕
        ///</summary>
        public string Guide{ get; set; }
    }
}

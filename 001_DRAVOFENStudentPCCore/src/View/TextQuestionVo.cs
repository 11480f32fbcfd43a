using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// UserScore is a string here, unlike the decimal Score, so it must be parsed before any
    /// arithmetic.
    /// </summary>
    public class TextQuestionVo
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 题目
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 题目的音频地址
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 题目编号
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 题目分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 用户分数
        /// </summary>
        public string UserScore { get; set; }

        /// <summary>
        /// 用户作答
        /// </summary>
        public string UserAnswer { get; set; }

        /// <summary>
        /// 题目类型
        /// </summary>
        public TopicContentType Type { get; set; }

        /// <summary>
        /// 角色（对话课文）
        /// </summary>
        public string Role { get; set; }

        /// <summary>
        /// 带颜色的文字
        /// </summary>
        public TopicChar[] Chars { get; set; }
    }
}

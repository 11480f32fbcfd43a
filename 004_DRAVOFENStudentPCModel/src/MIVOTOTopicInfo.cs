using System;
using System.Collections.Generic;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 具体答题信息
    /// </summary>
    public class MIVOTOTopicInfo
    {
        /// <summary>
        /// 所属题目
        /// </summary>
        public MIVOTOExamTopic OwnerTopic { get; set; }

        /// <summary>
        /// 题型
        /// </summary>
        public QuestionType Type
        {
            // A detached item with no OwnerTopic reports 听后选择 instead of throwing. Once OwnerTopic
            // is set, an undefined group type still throws through TypeEnum.
            get
            {
                // The fallback is the enum member with value 1.
                if (OwnerTopic == null) return QuestionType.听后选择;
                return OwnerTopic.TypeEnum;
            }
        }

        /// <summary>
        /// 唯一ID
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }


        /// <summary>
        /// 题目
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 题目对应图片（听后选图专享）
        /// </summary>
        public string Img { get; set; }

        /// <summary>
        /// 题目分值
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 正确选项
        /// </summary>
        public int Correct { get; set; }

        /// <summary>
        /// 样例答案
        /// </summary>
        public List<string> ExampleAnswer { get; set; }

        /// <summary>
        /// 样例答案
        /// </summary>
        public List<string> ExampleAnswerKey { get; set; }

        /// <summary>
        /// 样例内容
        /// </summary>
        public string ExampleContent { get; set; }
        
        /// <summary>
        /// 选项
        /// </summary>
        public List<string> Answers { get; set; }

        /// <summary>
        /// 用户答案
        /// </summary>
        public string UserAnswer { get; set; }


        /// <summary>
        /// Score actually given to the user, kept apart from Score, which is the item's full mark.
        /// </summary>
        public decimal UserRealScore { get; set; }
    }
}

using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 试卷题组
    /// </summary>
    public class MIVOTOExamQuestionGroup
    {
        /// <summary>
        /// 类型
        /// 听后选择 = 1 ,
        /// 听后选图 = 10 ,
        /// 听后回答 = 2 ,
        /// 听后记录 = 3 ,
        /// 转述信息 = 4 ,
        /// 书面表达 = 20 ,
        /// 短文朗读 = 5 ,
        /// 书面对话 = 22 ,
        /// 单词朗读 = 7 ,
        /// 读后选择 = 11 ,
        /// 读后问答 = 12 ,
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// 类型枚举
        /// </summary>
        public QuestionType TypeEnum
        {
            // Checks the raw int against QuestionType on every read. A value with no matching
            // member, such as 6, throws ArgumentOutOfRangeException instead of giving back an
            // unnamed enum value.
            get
            {
                QuestionType questType = (QuestionType)Type;
                // Enum.IsDefined only matches exact member values, so a sum of two members is
                // rejected as well.
                if (!Enum.IsDefined(typeof(QuestionType), questType)) throw new ArgumentOutOfRangeException("考题类型错误,请检查！");
                return questType;
            }
        }

        /// <summary>
        /// 题别提示文字
        /// </summary>
        public string QuesTip { get; set; }

        /// <summary>
        /// 题别提示音频
        /// </summary>
        public string QuesAudio { get; set; }

        /// <summary>
        /// 题别描述
        /// </summary>
        public string QuesDesc { get; set; }

        /// <summary>
        /// 题目集合
        /// </summary>
        public List<MIVOTOExamTopic> ExamTopics { get; set; }

        /// <summary>
        /// 试卷
        /// </summary>
        public MIVOTOExamInfo OwnerExam { get; set; }

        /// <summary>
        /// 当前部分总分
        /// </summary>
        public decimal TotalScore { get; set; }


        /// <summary>
        /// List of image entries for the group; it can be null when the source gives none.
        /// </summary>
        public List<string> ImgList { get; set; }
    }
}

using System;
using System.Collections.Generic;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 考题
    /// </summary>
    public class MIVOTOExamTopic
    {

        /// <summary>
        /// 所属试卷
        /// </summary>
        public MIVOTOExamInfo OwnerExam { get; set; }

        /// <summary>
        /// 所属题组
        /// </summary>
        public MIVOTOExamQuestionGroup OwnerGroup { get; set; }

        /// <summary>
        /// 类型
        ///  听后选择 = 1 ,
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
        public int Type
        {
            // Reads the type from the owning group, so a topic always has its group's type.
            // OwnerGroup must be set before this is read, or a NullReferenceException is thrown.
            get
            {
                return OwnerGroup.Type;
            }

        }

        /// <summary>
        /// 类型枚举
        /// </summary>
        public QuestionType TypeEnum
        {
            // Converts the group's raw int in the same way as MIVOTOExamQuestionGroup.TypeEnum and
            // throws ArgumentOutOfRangeException for undefined values. A null OwnerGroup throws
            // NullReferenceException first.
            get
            {
                QuestionType questType = (QuestionType)OwnerGroup.Type;
                // The check is repeated here instead of calling OwnerGroup.TypeEnum. Both checks
                // must change together if the rule for valid types changes.
                if (!Enum.IsDefined(typeof(QuestionType), questType)) throw new ArgumentOutOfRangeException("考题类型错误,请检查！");
                return questType;
            }
        }

        /// <summary>
        /// 自动编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 听力音频(根据题型 听后选图、听后回答、听后记录、转述信息 不为空时播放)
        /// </summary>
        public string TopicAudioPath { get; set; }


        /// <summary>
        /// 试题描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 朗读时限
        /// </summary>
        public int ReadTime { get; set; }

        /// <summary>
        /// 答题时限
        /// </summary>
        public int AnswerTime { get; set; }
        /// <summary>
        /// Preparation time limit, stored as an int like ReadTime and AnswerTime.
        /// </summary>
        public int ReadyTime { get; set; }

        /// <summary>
        /// 音频文本（显示音频地址 IsHideAudioPath=false时显示）
        /// </summary>
        public string AudioText { get; set; }

        /// <summary>
        /// 是否隐藏音频路径
        /// </summary>
        public bool IsHideAudioPath { get; set; }


        /// <summary>
        /// 题目一级录音地址
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// 具体题目详细信息
        /// </summary>
        public List<MIVOTOTopicInfo> TopicInfoList { get; set; }

        /// <summary>
        /// 开始朗读检测提示文字
        /// </summary>
        public string ReportingTip { get; set; }

        /// <summary>
        /// 开始朗读检测提示音频
        /// </summary>
        public string ReportingAudio { get; set; }


        /// <summary>
        /// 开始答题提示文字
        /// </summary>
        public string RecordTip { get; set; }

        /// <summary>
        /// 开始答题提示音频
        /// </summary>
        public string RecordAudio { get; set; }

    }
}

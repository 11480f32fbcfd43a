using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.PaperResolve.V2
{
    /// <summary>
    /// 题
    /// </summary>
    public class Question
    {
        /// <summary>
        /// 标识
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// 题号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 题描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 题描述音频
        /// </summary>
        public string TopicAudioPath { get; set; }

        ///<summary>
        ///字幕
        ///</summary>
        public string Guide { get; set; }

        /// <summary>
        /// 准备时间(秒)
        /// </summary>
        public int ReadTime { get; set; }


        /// <summary>
        /// 答题时间(秒)
        /// </summary>
        public int AnswerTime { get; set; }


        /// <summary>
        /// 题目音频
        /// </summary>
        public string AudioPath { get; set; }


        /// <summary>
        /// 题目音频文本
        /// </summary>
        public string AudioText { get; set; }

        /// <summary>
        /// 隐藏题文件
        /// </summary>
        public bool IsHideAudioPath { get; set; }

        /// <summary>
        /// 题信息列表
        /// </summary>
        public List<QuestionItem> TopicInfoList { get; set; }

        /// <summary>
        /// 语音提示-报数
        /// </summary>
        public string ReportingTip { get; set; }

        /// <summary>
        /// 语音提示
        /// </summary>
        public string ReportingAudio { get; set; }

        /// <summary>
        /// 语音提示-开始说话
        /// </summary>
        public string RecordTip { get; set; }

        /// <summary>
        /// 语音提示
        /// </summary>
        public string RecordAudio { get; set; }

        /// <summary>
        /// 准备时间（秒）
        /// </summary>
        public int ReadyTime { get; set; }

        /// <summary>
        /// 图片地址的集合
        /// </summary>
        public List<string> ImgList { get; set; }
    }

}

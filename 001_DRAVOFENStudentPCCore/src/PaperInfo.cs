using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.Core
{
    public class PaperInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        public Guid Id { get; set; }
        public string Audio { get; set; }


        /// <summary>
        /// 试题说明
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 试卷结束音频（string.empty为不播放音频）
        /// </summary>
        public string EndAudioPath { get; set; }

        /// <summary>
        /// 问题列表
        /// </summary>
        public List<QuestionGroup> Groups { get; set; }

        /// <summary>
        /// 是否播放结束音频
        /// </summary>
        public bool IsPlayEndAudo { get; set; } = true;
    }

    public class Question
    {
        public Guid UniqueID { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 试题要求
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 题目音频路径
        /// </summary>
        public string TopicAudioPath { get; set; }

        /// <summary>
        /// 操作提示语
        /// </summary>
        public string Guide { get; set; }

        /// <summary>
        /// 读题时间
        /// </summary>
        public int ReadTime { get; set; }

        /// <summary>
        /// 回答时间
        /// </summary>
        public int AnswerTime { get; set; }

        /// <summary>
        /// 题目语音相对路径
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// 语音文本
        /// </summary>
        public string AudioText { get; set; }

        /// <summary>
        /// 是否隐藏语音
        /// </summary>
        public bool IsHideAudioPath { get; set; }

        /// <summary>
        /// 知识点实例集合
        /// </summary>
        public List<QuestionItem> TopicInfoList { get; set; }

        /// <summary>
        /// 引导开始录音提示
        /// </summary>
        public string ReportingTip { get; set; }

        /// <summary>
        /// 引导开始录音音频
        /// </summary>
        public string ReportingAudio { get; set; }

        /// <summary>
        /// 录音过程中提示
        /// </summary>
        public string RecordTip { get; set; }
        /// <summary>
        /// 录音过程中引导音频
        /// </summary>
        public string RecordAudio { get; set; }

        /// <summary>
        /// 准备时间
        /// </summary>
        public int ReadyTime { get; set; }
        /// <summary>
        /// 图片列表
        /// </summary>
        public List<string> ImgList { get; set; }
    }
    public class QuestionGroup
    {
        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 问题提示语
        /// </summary>
        public string QuesTip { get; set; }

        /// <summary>
        /// 问题音频
        /// </summary>
        public string QuesAudio { get; set; }


        /// <summary>
        /// 问题描述
        /// </summary>
        public string QuesDesc { get; set; }

        /// <summary>
        /// 问题列表
        /// </summary>
        public List<Question> ExamTopics { get; set; }

        /// <summary>
        /// 分值
        /// </summary>
        public Decimal TotalScore { get; set; }
    }

    public class QuestionItem
    {
        /// <summary>
        /// 编号 从1开始
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        /// 试题编号（uuid）
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 知识点类型
        /// </summary>
        public QuestionTypeV2 Type { get; set; }



        /// <summary>
        /// 图片列表
        /// </summary>
        public IEnumerable<string> ImgList { get; set; }

        /// <summary>
        /// 音频地址
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 小知识点名
        /// </summary>
        public string Part { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 分值
        /// </summary>
        public Decimal Score { get; set; }

        /// <summary>
        /// 正确答案ID
        /// </summary>
        public int Correct { get; set; }

        /// <summary>
        /// 参考答案
        /// </summary>
        public List<string> ExampleAnswer { get; set; }

        /// <summary>
        /// 参考答案关键字
        /// </summary>
        public List<string> ExampleAnswerKey { get; set; }

        /// <summary>
        /// 参考回答
        /// </summary>
        public string ExampleContent { get; set; }

        /// <summary>
        /// 限制字数
        /// </summary>
        public int Limit { get; set; }

        /// <summary>
        /// 知识点答案列表
        /// </summary>
        public List<string> Answers { get; set; }

        /// <summary>
        /// 操作提示语
        /// </summary>
        public string Guide { get; set; }
    }
}

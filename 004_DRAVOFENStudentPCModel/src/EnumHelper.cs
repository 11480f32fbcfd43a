using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 专题类型
    /// </summary>
    public enum SubjectType
    {
        /// <summary>
        /// 区域专题
        /// </summary>
        [EnumDescr("区域专题")]
        AreaSubject,
        /// <summary>
        /// 图书专题
        /// </summary>
        [EnumDescr("图书专题")]
        BookSubject,
    }


    /// <summary>
    /// Values run 0 to 3 in declaration order with none set explicitly. Insert new states at the
    /// end so existing numbers keep their meaning.
    /// </summary>
    public enum ReviewStatus
    {
        [EnumDescr("待审核")]
        待审核,
        [EnumDescr("审核通过")]
        审核通过,
        [EnumDescr("审核失败")]
        审核失败,
        [EnumDescr("取消")]
        取消,
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TaskState
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 等待
        /// </summary>
        Wait = 1,
        /// <summary>
        ///开始
        /// </summary>
        Beginning = 2,
        /// <summary>
        /// 下载中
        /// </summary>
        Downloading = 3,
        /// <summary>
        /// 暂停
        /// </summary>
        Pause = 4,
        /// <summary>
        /// 取消
        /// </summary>
        Cancel = 5,
        /// <summary>
        /// 下载完成
        /// </summary>
        Finished = 6,
        /// <summary>
        /// 错误
        /// </summary>
        Error = 7,
    }



    /// <summary>
    /// 任务类型
    /// </summary>
    public enum TaskType
    {
        /// <summary>
        /// 客户端练习
        /// </summary>
        [EnumDescr("客户端练习")]
        Practice = 0,
        /// <summary>
        /// 机房考试
        /// </summary>
        [EnumDescr("机房考试")]
        RoomExam,
        /// <summary>
        /// 机房练习
        /// </summary>
        [EnumDescr("机房训练")]
        RoomPractice,
        /// <summary>
        /// 作业
        /// </summary>
        [EnumDescr("客户端作业")]
        Task,
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TaskStatus
    {
        /// <summary>
        /// 未完成
        /// </summary>
        [EnumDescr("未完成")]
        未完成,
        /// <summary>
        /// 进行中
        /// </summary>
        [EnumDescr("进行中")]
        进行中,
        /// <summary>
        /// 已完成
        /// </summary>
        [EnumDescr("已完成")]
        已完成,
    }


    /// <summary>
    /// 作业类型枚举
    /// </summary>
    public enum TaskModelType
    {
        /// <summary>
        /// 普通模式
        /// </summary>
        General = 0,
        /// <summary>
        /// 智能模式
        /// </summary>
        Intelligence = 1,
    }

    /// <summary>
    /// 题目内容类型
    /// </summary>
    public enum TopicContentType
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// 跟读
        /// </summary>
        [EnumDescr("跟读")]
        Reading = 1,
        /// <summary>
        /// 选图
        /// </summary>
        [EnumDescr("选图")]
        ChoiceImage = 2,
        /// <summary>
        /// 选义
        /// </summary>
        [EnumDescr("选义")]
        ChoiceExplain = 3,
        /// <summary>
        /// 拼写
        /// </summary>
        [EnumDescr("拼写")]
        Write = 4,
        /// <summary>
        /// 朗读
        /// </summary>
        [EnumDescr("朗读")]
        Recite = 5,
        /// <summary>
        /// 课文跟读
        /// </summary>
        [EnumDescr("跟读")]
        TextReading = 6,
        /// <summary>
        /// 课文对话
        /// </summary>
        [EnumDescr("对话")]
        TextTalk = 7
    }

    /// <summary>
    /// 评分状态
    /// </summary>
    public enum ScoreStatus
    {
        /// <summary>
        /// 待计分
        /// </summary>
        待计分,
        /// <summary>
        /// 计分完成
        /// </summary>
        计分完成,
        /// <summary>
        /// 计分失败
        /// </summary>
        计分失败,
    }

    /// <summary>
    /// Members have no explicit values, so Local is 0, QiniuKodo 1 and AliOss 2. Reordering them
    /// changes any stored or transmitted number.
    /// </summary>
    public enum StorageTypeEnum
    {
        // 本地
        Local,
        // 七牛
        QiniuKodo,
        // 阿里
        AliOss
    }

    /// <summary>
    /// 评分分级
    /// </summary>
    public enum ScoreLevel
    {
        /// <summary>
        /// Ordered so that a higher number means a better score, letting levels be compared with
        /// &lt; and &gt;.
        /// </summary>
        bad = 0,
        middle = 1,
        good = 2
    }

    /// <summary>
    /// 会员类型枚举
    /// </summary>
    public enum VipType
    {
        /// <summary>
        /// The numbers rise with membership rank, from 0 for an ordinary user to 2 for a full
        /// member.
        /// </summary>
        [EnumDescr("普通用户")]
        Common = 0,
        [EnumDescr("体验会员")]
        Experience = 1,
        [EnumDescr("正式会员")]
        Regular = 2,
    }

    /// <summary>
    /// 会员验证
    /// </summary>
    public enum VerifyForEnum
    {
        /// <summary>
        /// Explicit values keep the numbers stable however the members are reordered.
        /// </summary>
        Register = 0,
        Binding                 = 1,
        Reset                   = 2,
        Update                  = 3
    }

    /// <summary>
    /// 课文跟读/朗读, 评测前是否需要展示结果的状态
    /// </summary>
    public enum ShowResultType
    {
        /// <summary>
        /// Zero is the default for an unset field, so Unknown is what an unassigned value reads as.
        /// </summary>
        Unknown = 0,
        Enable = 1,
        VipPrivilege = 2,
        VipTrial = 3,
        /// <summary>
        /// Takes the value 4, one past VipTrial, because it has no explicit value. Inserting a
        /// member above it would renumber it.
        /// </summary>
        NotPublic,//未放出
    }

    /// <summary>
    /// 查看完整成绩的状态
    /// </summary>
    public enum ShowScore
    {
        /// <summary>
        /// Zero is the default, so an unset value means Hide.
        /// </summary>
        Hide = 0,
        Show = 1,
        //需要专业版
        NeedVip = 2,
        //试用的
        VipTrial = 3,
        /// <summary>
        /// Takes the value 4, one past VipTrial, because it has no explicit value. Adding a member
        /// between VipTrial and UnCompleted would shift it.
        /// </summary>
        UnCompleted
    }
}

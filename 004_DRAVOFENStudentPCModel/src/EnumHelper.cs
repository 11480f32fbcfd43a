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
        [EnumDescr("区域专题")]
        Area = AreaSubject,
        [EnumDescr("图书专题")]
        Man = BookSubject,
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

        // The same states under the names the download task and the download windows use.
        TaskNotStart = Unknown,
        TaskWaiting = Wait,
        Waiting = Wait,
        TaskProcess = Beginning,
        Started = Beginning,
        Processing = Beginning,
        TaskPause = Pause,
        Paused = Pause,
        Suspend = Pause,
        TaskCancel = Cancel,
        TaskCompleted = Finished,
        Completed = Finished,
        Done = Finished,
        强制完成 = Finished,
        TaskError = Error,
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

        // The same kinds under the names other parts of the code use: a task with a record id is
        // homework, one without is free-study practice.
        [EnumDescr("客户端作业")]
        Homework = Task,
        [EnumDescr("客户端作业")]
        Exam = Task,
        [EnumDescr("客户端练习")]
        Subject = Practice,
        [EnumDescr("客户端练习")]
        FreeStudy = Practice,
        [EnumDescr("客户端练习")]
        Test = Practice,
        [EnumDescr("客户端练习")]
        UnknownTask = Practice,
        [EnumDescr("客户端练习")]
        Default = Practice,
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
        /// <summary>
        /// 电台
        /// </summary>
        Radio = 2,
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
        TextTalk = 7,
        /// <summary>
        /// 单词各阶段之后
        /// </summary>
        Random = 8,
        SingleChoice = 9,
        MultipleChoice = 10,
        [EnumDescr("音标")]
        Symbol = 11,
        PracticeSpeaking = 12,
        互动题目 = 13,

        // The word stages under the names the word managers and views use; Listen, Test,
        // DictationChinese and DictationSpelling are stepped through with += 1.
        [EnumDescr("跟读")]
        Listen = Reading,
        [EnumDescr("跟读")]
        Audio = Reading,
        [EnumDescr("跟读")]
        Title = Reading,
        [EnumDescr("选图")]
        Test = ChoiceImage,
        [EnumDescr("选图")]
        Choose = ChoiceImage,
        [EnumDescr("选图")]
        Image = ChoiceImage,
        [EnumDescr("选义")]
        DictationChinese = ChoiceExplain,
        [EnumDescr("选义")]
        Dictation = ChoiceExplain,
        [EnumDescr("选义")]
        Choice = ChoiceExplain,
        [EnumDescr("拼写")]
        DictationSpelling = Write,
        [EnumDescr("拼写")]
        Spell = Write,
        [EnumDescr("朗读")]
        Statement = Recite,
        [EnumDescr("跟读")]
        Sentence = TextReading,
        [EnumDescr("跟读")]
        Card = TextReading,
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
        Default = 待计分,
        Ready = 待计分,
        RandomDone = 计分完成,
        Success = 计分完成,
        Scored = 计分完成,
        成功 = 计分完成,
        评分完成 = 计分完成,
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
        AliOss,
        // 阿里语音
        ALY_NLS,
        Default = Local,
        ALY_OSS = AliOss,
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
        good = 2,
        Great = 3,
        Bad = bad,
        Normal = middle,
        Good = good,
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
        [EnumDescr("至尊会员")]
        至尊Vip = 3,
        [EnumDescr("普通用户")]
        Normal = Common,
        [EnumDescr("正式会员")]
        一年Vip = Regular,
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
        Update                  = 3,
        FindPwd = Reset,
        RESET_PASSWORD = Reset,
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

        // How a score is shown.
        OnlyScore,
        WithAnalysis,
        NoScore,
        Arrow,
        Circle,
        Rectangle,
        Slide,

        // The same states under the names other parts of the code use.
        UnKnow = Unknown,
        None = Unknown,
        NoLimit = Enable,
        Detail = Enable,
        VIP = VipPrivilege,
        LimitedStandard = VipPrivilege,
        EnoughCount = VipTrial,
        Animation = VipTrial,
        NotEnough = NotPublic,
        Grade = OnlyScore,
        GradeAndDetail = WithAnalysis,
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
        UnCompleted,
        错误音素,

        // How a pronunciation score is drawn (AudioHandler maps these onto ShowResultType).
        Arrow,
        Circle,
        Rectangle,

        // The same states under the names the pronunciation views use.
        None = Hide,
        Free = NeedVip,
        Vip = Show,
        完美发音 = Show,
        OpenVip = VipTrial,
        完美发音_错误音素 = VipTrial,
    }
}

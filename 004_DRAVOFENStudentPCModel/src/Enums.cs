using System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 性别
    /// </summary>
    public enum EnumSex
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unkown,

        /// <summary>
        /// 男
        /// </summary>
        [EnumDescr("男")]
        Boy,

        /// <summary>
        /// 女
        /// </summary>
        [EnumDescr("女")]
        Girl,

        /// <summary>
        /// 未设置，同 Unkown
        /// </summary>
        All = Unkown,
        [EnumDescr("男")]
        Male = Boy,
    }

    /// <summary>
    /// 年级
    /// </summary>
    public enum Grade
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// 六年级
        /// </summary>
        [EnumDescr("六年级")]
        Six = 6,
        /// <summary>
        /// 七年级
        /// </summary>
        [EnumDescr("七年级")]
        Seven = 7,
        /// <summary>
        /// 八年级
        /// </summary>
        [EnumDescr("八年级")]
        Eight = 8,
        /// <summary>
        /// 九年级
        /// </summary>
        [EnumDescr("九年级")]
        Nine = 9,
        Others = Unknown,
        [EnumDescr("八年级")]
        八年级 = Eight,
        [EnumDescr("九年级")]
        九年级 = Nine,
    }

    /// <summary>
    /// 工作类型
    /// </summary>
    public enum PaperType
    {
        /// <summary>
        /// 单词朗读
        /// </summary>
        单词 = 10,
        /// <summary>
        /// 课文朗读
        /// </summary>
        课文 = 20,
        /// <summary>
        /// 听力考试
        /// </summary>
        听说 = 30,
        /// <summary>
        /// 笔试考试
        /// </summary>
        读写 = 40,
        /// <summary>
        /// 作文
        /// </summary>
        作文 = 50,
        /// <summary>
        /// 跟读操
        /// </summary>
        跟读 = 60,
        扩文 = 70,
        对话 = 80,
        Chinese = 90,
        ManualPaper = 100,
        RostouBackPaper = 110,
        专项训练 = 120,
        段型试卷 = 130,
        VocabularyV3 = 140,
        QA = 150,
        Radio = 160,
        MIVOTO = 180,

        // The same kinds under the names other parts of the code use.
        Word = 单词,
        WordReading = 单词,
        WordSpell = 单词,
        WORD试卷 = 单词,
        Speller = 单词,
        spokenPart = 单词,
        Text = 课文,
        TextReading = 课文,
        TextReview = 课文,
        文本试卷 = 课文,
        imitateRead = 课文,
        Paper = 听说,
        Listening = 听说,
        试卷 = 听说,
        公用音频题试卷 = 听说,
        RotationZero = 听说,
        TS = 听说,
        AbilityFactor = 听说,
        ExamPaper = 读写,
        StandAlone = 读写,
        ZW = 作文,
        ReadAloud = 跟读,
        Symbol = 跟读,
        DC = 跟读,
        KW = 扩文,
        DXT = 对话,
    }

    /// <summary>
    /// 日志状态
    /// </summary>
    public enum LogStatus
    {
        /// <summary>
        /// Status of a log: in exam, scoring, done. The numbers are stored, so do not renumber.
        /// </summary>
        考试中 = 0,
        计分中 = 1,
        已完成 = 2,
        Commited = 已完成,
    }

    /// <summary>
    /// 题型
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
    public enum QuestionType
    {
        /// <summary>
        /// 听后选择
        /// </summary>
        听后选择 = 1,
        /// <summary>
        /// 听后回答 听力题
        /// </summary>
        听后回答 = 2,
        /// <summary>
        /// 听后记录 听力题
        /// </summary>
        听后记录 = 3,
        /// <summary>
        /// 转述信息 听力题
        /// </summary>
        转述信息 = 4,
        /// <summary>
        /// 短文朗读
        /// </summary>
        短文朗读 = 5,
        /// <summary>
        /// 单词朗读
        /// </summary>
        单词朗读 = 7,
        /// <summary>
        /// 听后选图
        /// </summary>
        听后选图 = 10,
        /// <summary>
        /// 读后选择
        /// </summary>
        读后选择 = 11,
        /// <summary>
        /// 读后问答
        /// </summary>
        读后问答  = 12,
        /// <summary>
        /// 书面表达
        /// </summary>
        书面表达 = 20,
        /// <summary>
        /// 书面对话
        /// </summary>
        书面对话 = 22,
        MultipleChoice,
        Judge,
        JudgeChoice,
        /// <summary>
        /// 答案填写
        /// </summary>
        Fill,
        OptionalTopic,
        OptionalQuestion,
        改错,
        单选,

        // The same kinds under the names of the question views, the answer views and the
        // submission.
        CQ = 听后选择,
        SingleChoice = 听后选择,
        SimpleChoice = 听后选择,
        CPQ = 听后选图,
        SelectCorrect = 读后选择,
        BFQ = 听后记录,
        FillInBlank = 听后记录,
        FillBlank = 听后记录,
        ARQ = 读后问答,
        Ask = 读后问答,
        ShortAnswer = 读后问答,
        OralAsk = 听后回答,
        RQ = 短文朗读,
        Read = 短文朗读,
        Reading = 短文朗读,
        RQ2 = 转述信息,
        EQ = 书面表达,
    }

    /// <summary>
    /// Second question-type scheme, used by QuestionTypeV2Expansion.
    /// </summary>
    public enum QuestionTypeV2
    {
        /// <summary>
        /// 未知
        /// </summary>
        Unkown = 0,
        /// <summary>
        /// 选择
        /// </summary>
        Choice,

        /// <summary>
        /// Takes the value 2 from its position. Members after Reading's explicit 10 would continue
        /// from 11.
        /// </summary>
        ChoiceImg,
        /// <summary>
        /// 数据位填空
        /// </summary>
        Fill,
        /// <summary>
        /// 录音 Action.Data为核心数据
        /// </summary>
        Record,
        /// <summary>
        /// 简答数据Action.Data为核心数据
        /// </summary>
        Answer,
        /// <summary>
        /// 转述信息 听力题
        /// </summary>
        Retell,
        /// <summary>
        /// 单词朗读
        /// </summary>
        WordReading,
        /// <summary>
        /// 朗读
        /// </summary>
        Reading = 10,
        /// <summary>
        /// 作文
        /// </summary>
        Essay,
        /// <summary>
        /// 单元客观能力题-主观题
        /// </summary>
        Subjective,
        /// <summary>
        /// 判断
        /// </summary>
        ChoiceJudge,
        /// <summary>
        /// 填空（答题卡视图）
        /// </summary>
        FillInBlank,
        /// <summary>
        /// 打字
        /// </summary>
        Type,
        /// <summary>
        /// 图片作文
        /// </summary>
        T7,

        // The same kinds under the names the package resolvers and views use.
        T1 = Choice,
        ChoiceSingle = Choice,
        T2 = ChoiceImg,
        ChoicePicture = ChoiceImg,
        T3 = Fill,
        BlankFilling = Fill,
        T4 = Essay,
        T5 = Answer,
        SimpleQral = Answer,
        T6 = Retell,
        T10 = Reading,
        Read = Reading,
    }

    /// <summary>
    /// 答案类型
    /// </summary>
    public enum AnswerType
    {
        /// <summary>
        /// 文本
        /// </summary>
        Text = 0,
        /// <summary>
        /// 音频
        /// </summary>
        Audio = 1,
        /// <summary>
        /// 图片
        /// </summary>
        Image = 10
    }

    /// <summary>
    /// 服务器拒绝客户端登录
    /// </summary>
    public enum RejectCode
    {
        /// <summary>
        /// Reason the server gives for refusing a login.
        /// </summary>
        Unkown = 0,
        VersionLow = 1,
        NonMember = 2,
        /// <summary>
        /// 需要开通会员
        /// </summary>
        NeedWx = 3,
    }

    /// <summary>
    /// 阅读题类型
    /// </summary>
    public enum ReadContentType
    {
        /// <summary>
        /// 单词
        /// </summary>
        Word,

        /// <summary>
        /// 词组
        /// </summary>
        Phrase,

        /// <summary>
        /// 句子
        /// </summary>
        Sentence,
        word = Word,
    }

    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Members take implicit values from 0 in order, so inserting a member shifts every value
        /// after it.
        /// </summary>
        PaperPackage,
        CommonAudioPackage,
        Installer,
        Normal,
        /// <summary>
        /// 作业、专题的试卷资源包
        /// </summary>
        SubjectPaperPackage,
        视频素材,
        音频素材,
        CoursewareFile,
        QuestionFile,

        // The same kinds under the names other parts of the code use.
        Paper = PaperPackage,
        CommonAudio = CommonAudioPackage,
        CommonPackage = CommonAudioPackage,
        题目公共音频 = CommonAudioPackage,
        Setup = Installer,
        Update = Installer,
        File = Normal,
        Package = SubjectPaperPackage,
        视频文本包 = SubjectPaperPackage,
    }

    /// <summary>
    /// Byte-backed. Values range from 0 to 3.
    /// </summary>
    public enum HomeworkContentSourceEnum : byte
    {
        /// <summary>
        /// 同步練習
        /// </summary>
        Sync = 0,
        /// <summary>
        /// 专项练习
        /// </summary>
        Special = 1,
        /// <summary>
        /// 绘本故事
        /// </summary>
        Book = 2,
        /// <summary>
        /// 微课
        /// </summary>
        Microlecture = 3,
        Textbook = Book,
        MIVOTOWeb = Book,
    }

    /// <summary>
    /// Values are implicit: Practice is 0 and Exam is 1.
    /// </summary>
    public enum HomeworkModeEnum : byte
    {
        Practice,
        Exam,
        Checkpoint = Exam,
    }

    /// <summary>
    /// Values are implicit from 0, so reordering the members changes their meaning.
    /// </summary>
    public enum HomeworkStateEnum
    {
        /// <summary>
        /// 未开始，主要是时间未到
        /// </summary>
        NotStarted,
        /// <summary>
        /// 还有试题未完成
        /// </summary>
        Started,
        /// <summary>
        /// 结束，试题完成
        /// </summary>
        End,
        /// <summary>
        /// 归档
        /// </summary>
        Archived,
        Waiting = NotStarted,
        Doing = Started,
        Done = End,
        Gone = Archived,
    }

    /// <summary>
    /// 作业查看详情的类型
    /// </summary>
    public enum HomeworkView
    {
        /// <summary>
        /// 准备
        /// </summary>
        Prepare,
        /// <summary>
        /// 结果
        /// </summary>
        Result,
        /// <summary>
        /// 解析
        /// </summary>
        Analysis,
        Start = Prepare,
        PaperOutline = Prepare,
    }

    /// <summary>
    /// Action triggered from a homework entry. None is 0, the default.
    /// </summary>
    public enum ActionEnum
    {
        None,
        Do,
        List,
        View,
        Summary,
        NonSupport,
        /// <summary>
        /// 打开作业详情
        /// </summary>
        Info,
        /// <summary>
        /// 查看结果
        /// </summary>
        Review,
        /// <summary>
        /// 已结束，不可操作
        /// </summary>
        Forbid,
        /// <summary>
        /// 请在手机端完成
        /// </summary>
        MobileAnswer = NonSupport,
    }

    /// <summary>
    /// 作业、单词开放权限
    /// </summary>
    public enum HomeworkSettingAuth
    {
        /// <summary>
        /// 允许
        /// </summary>
        Allow,
        /// <summary>
        /// 禁止
        /// </summary>
        Never,
        /// <summary>
        /// 会员时开发
        /// </summary>
        Vip,
        /// <summary>
        /// 指定时间。这个时间当做服务器时间。
        /// </summary>
        AppointedTime,
    }
}

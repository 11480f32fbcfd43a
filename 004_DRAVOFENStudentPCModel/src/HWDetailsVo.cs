/*
 * Extends the homework summary with data for the detail view: the view kind, permission to start
 * or restart, prompts, a countdown, the content and the settings. HwSettingShow holds the settings
 * for one homework, and HomeworkTimingResult pairs an access rule with an open time. IsSwtich
 * reads and writes Setting.Switch and creates Setting on demand, so this property never throws on
 * a null Setting.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    public class HWDetailsVo : HomeWorkVo
    {
        public HomeworkView View { get; set; }
        public bool CanStart { get; set; }
        /// <summary>
        /// 是否允许重考
        /// </summary>
        public bool allowStartAgain { get; set; }

        public bool IsSwtich
        {
            get
            {
                // Reading has a side effect: a null Setting is replaced with a new one whose
                // Switch is false, so Setting is non-null afterwards.
                if (Setting == null) Setting = new HwSettingShow() { Switch = false };
                return Setting.Switch;
            }
            set
            {
                // The setter also creates Setting when it is missing, then stores the value.
                if (Setting == null) Setting = new HwSettingShow();
                Setting.Switch = value;
            }
        }

        public string[] Prompt { get; set; }
        public string TimeShow { get; set; }
        public long Countdown { get; set; }

        public string Remark { get; set; }

        public HWItem HWContent { get; set; }

        public HwSettingShow Setting { get; set; }
    }
    /// <summary>
    /// 作业的配置
    /// </summary>
    public class HwSettingShow
    {
        public bool Switch { get; set; }
        /// <summary>
        /// 切换后补考。目前无用，相应文字是固定的，在此备注没有上移该词段使用
        /// </summary>
        public bool MakeUp { get; set; }
        /// <summary>
        /// 成绩解析
        /// </summary>
        public HomeworkTimingResult AnalysisTypeResult { get; set; }
        /// <summary>
        /// 知识点练习是否允许重复答题
        /// </summary>
        public HomeworkTimingResult MultiSubmitResult { get; set; }
        public string Tip { get; set; }
    }

    public class HomeworkTimingResult
    {
        public HomeworkSettingAuth TimingType { get; set; }
        /// <summary>
        /// Never，Vip时是只有时分的文本，可直接显示。
        /// </summary>
        public DateTime OpenTime { get; set; }
    }
}

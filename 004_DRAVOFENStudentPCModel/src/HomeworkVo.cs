/*
 * Summarizes one homework for a list: IDs, PaperType, title, description, cover, time window,
 * content source, mode and state. It also holds the display tags and the action button the client
 * shows. HWTag carries a label and a color. HWAction carries the button label, the ActionEnum to
 * run, a StyleOper look and a score string.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    public class HomeWorkVo
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 作业组ID，对应学生作业数据读取。
        /// </summary>
        public Guid Gid { get; set; }
        public PaperType Type { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Content { get; set; }
        /// <summary>
        /// 封面图片
        /// </summary>
        public string Image { get; set; }
        /// <summary>
        /// 开始时间，目前只会使用时分。实际开始时间使用WebRoot的Task.StartTime.
        /// </summary>
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间，目前只会使用时分。实际结束时间使用WebRoot的Task.StartTime.
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 是否锁定切换时间
        /// </summary>
        public bool Lock { get; set; }
        /// <summary>
        /// 作业提示
        /// </summary>
        public string Tip { get; set; }
        public HomeworkContentSourceEnum ContentSource { get; set; }
        public HomeworkModeEnum HwMode { get; set; }
        public HomeworkStateEnum State { get; set; }

        /// <summary>
        /// Tags and Action stay null unless they are assigned.
        /// </summary>
        public HWTag[] Tags { get; set; }
        public HWAction Action { get; set; }

        public class HWTag
        {
            public string Label { get; set; }
            public string Color { get; set; }
        }

        /// <summary>
        /// Several names share one value, such as Danger and 批改错误 with Error. ToString on a shared
        /// value may return any of its names, so compare by value and not by name.
        /// </summary>
        public enum StyleOper
        {
            Primary,
            Warning,
            Success,
            Mute,
            Disable,
            Error,
            Default,
            Info,
            Danger = Error,
            学习 = Primary,
            重录 = Warning,
            去做 = Success,
            批改中 = Mute,
            重做 = Disable,
            批改错误 = Error,
        }
        
        public class HWAction
        {
            public string Label { get; set; }
            public ActionEnum Oper { get; set; }
            public StyleOper Style { get; set; }

            /// <summary>
            /// Defaults to "-" so a score cell shows a dash until a real score is set.
            /// </summary>
            public string Score { get; set; } = "-";
        }
    }
}

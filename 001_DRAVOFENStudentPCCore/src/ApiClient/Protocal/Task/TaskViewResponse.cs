/*
 * Holds a task's submission history. It has ready-made display texts for the result, tip, paper
 * name, title and time, plus a make-up flag and one entry for each submission. Each entry keeps
 * Score and Duration as text, so they can carry placeholder or formatted values. Flags mark the
 * best attempt and practice attempts.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 任务的提交记录
    /// </summary>
    public class TaskViewResponse
    {
        public string Result { get; set; }

        public string Tip { get; set; }

        public string PaperName { get; set; }

        public string Title { get; set; }

        public string TimeShow { get; set; }

        /// <summary>
        /// 是否可补做
        /// </summary>
        public bool IsMakeUp { get; set; }

        public TaskViewItem[] Logs { get; set; }
    }

    /// <summary>
    /// 一次提交记录
    /// </summary>
    public class TaskViewItem
    {
        public Guid LogID { get; set; }

        /// <summary>
        /// 结束时间（Unix 秒）
        /// </summary>
        public long EndTime { get; set; }

        public string Duration { get; set; }

        /// <summary>
        /// 得分文本，计分未完成时为 "计分中"
        /// </summary>
        public string Score { get; set; }

        public bool IsBest { get; set; }

        public bool IsPractice { get; set; }
    }
}

/*
 * Fetches a word task's groups and the student's progress through them by task ID. CurWord tells
 * whether the task is done and, if it is not, which item and content type come next. Items lists
 * each group's title, status and words.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal
{
    /// <summary>
    /// 单词任务（分组与进度）请求
    /// </summary>
    public class WordTaskRequest : AbstractRequest<WordTaskResponse>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/WordTask";
        }

        public Guid TaskID { get; set; }
    }

    /// <summary>
    /// 单词任务响应
    /// </summary>
    public class WordTaskResponse
    {
        /// <summary>
        /// 当前进度
        /// </summary>
        public WordProgressItem CurWord { get; set; }

        /// <summary>
        /// 单词分组
        /// </summary>
        public WordGroupResponseItem[] Items { get; set; }
    }

    /// <summary>
    /// 单词进度
    /// </summary>
    public class WordProgressItem
    {
        public bool IsEnd { get; set; }

        public TopicContentType NextContentType { get; set; }

        /// <summary>
        /// NextID is a string, while word IDs are Guids, so it has to be parsed before it can be
        /// matched against WordTitleItem.ID. NextProgress is also plain text.
        /// </summary>
        public string NextID { get; set; }

        public string NextProgress { get; set; }
    }

    /// <summary>
    /// 单词分组
    /// </summary>
    public class WordGroupResponseItem
    {
        public string Title { get; set; }

        public TaskStatus Status { get; set; }

        public WordTitleItem[] Words { get; set; }
    }

    /// <summary>
    /// 分组中的单词
    /// </summary>
    public class WordTitleItem
    {
        public Guid ID { get; set; }

        public string Title { get; set; }
    }
}

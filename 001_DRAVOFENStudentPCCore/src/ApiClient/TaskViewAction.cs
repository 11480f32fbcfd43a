using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 任务日志动作
    /// </summary>
    public class TaskViewAction
    {
        /// <summary>
        /// Needed so the JSON deserializer can create the object.
        /// </summary>
        public TaskViewAction() { }

        /// <summary>
        /// 构造一个 <see cref="TaskViewAction"/> 的实例。
        /// </summary>
        /// <param name="ta">获取或设置 任务日志动作类型。</param>
        /// <param name="result">获取或设置 测试结果</param>
        /// <param name="tip">工具提示</param>
        public TaskViewAction(TaskAction ta, Guid id, string result, string tip = "", bool isNum = false)
        {
            Type = ta;
            Result = result;
            Tip = tip;
            ID = id;
            IsNum = isNum;
        }

        /// <summary>
        /// 获取或设置 任务日志动作类型。
        /// </summary>
        public TaskAction Type { get; set; }

        /// <summary>
        ///  测试结果
        /// </summary>
        public string Result { get; set; }

        public bool IsNum { get; set; }

        /// <summary>
        /// 工具提示
        /// </summary>
        public string Tip { get; set; }

        /// <summary>
        /// 任务ID
        /// </summary>
        public Guid ID { get; set; }
    }


    /// <summary>
    /// 任务位置请求
    /// </summary>
    public class TaskLogPositionRequest : AbstractRequest<TaskLogPositionReponse>
    {

        public override string GetApiPath()
        {
            // This path uses Task_2 while the list requests use Task.
            return "api/V2/Student/Task_2/TaskLogPosition";
        }

        /// <summary>
        /// 任务ID
        /// </summary>
        public Guid TaskLogID { get; set; }
    }

    /// <summary>
    /// 任务日志位置响应
    /// </summary>
    public class TaskLogPositionReponse
    {
        /// <summary>
        ///  当前任务日志的... TopicId
        /// </summary>
        public Guid TopicId { get; set; }

        /// <summary>
        /// 当前任务日志的... TopicInfoId
        /// </summary>
        public Guid TopicInfoId { get; set; }

        /// <summary>
        /// 当前任务日志...
        /// </summary>
        public int QuestionIndex { get; set; }
    }

}

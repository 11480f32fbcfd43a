/*
 * Asks whether a task or special paper may be answered again. The reply uses the same allow,
 * message and reject-code shape as the explanation check.
 */
namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 重新作答权限请求
    /// </summary>
    public class ValiDataAuthRequest : AbstractRequest<ResponseParAuth>
    {
        public override string GetApiPath()
        {
            return "api/V2/Student/Task/ValiDataAuth";
        }

        /// <summary>
        /// 作业ID或专项试卷ID
        /// </summary>
        public string TaskId { get; set; }
    }
}

using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Model.Entities.Task;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 对作业业务的接口
    /// </summary>
    public interface IHomeWorkManager
    {
        /// <summary>
        /// 题文件信息
        /// </summary>
        /// <param name="id">任务ID</param>
        /// <returns></returns>
        HWFileInfo[] GetContentFileInfo(string id);
        /// <summary>
        /// 作业详细信息
        /// </summary>
        /// <param name="id">作业ID</param>
        /// <returns></returns>
        HWDetailsVo GetDetails(string id);
        /// <summary>
        /// 所有未完成的作业
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        HomeWorkVo[] GetUnfinishedList(int pageIndex, int pageSize, out int totalCount);
        /// <summary>
        /// 所有作业
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <returns></returns>
        HomeWorkVo[] GetList(int pageIndex, int pageSize, out int total);
        /// <summary>
        /// 开始作业
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        HwLog Start(string id);
        /// <summary>
        /// 继续作业
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        HwLog Continue(string taskId, string id);
        /// <summary>
        /// 检查作业
        /// </summary>
        /// <returns></returns>
        bool CheckRecord(string taskId,string id);
        /// <summary>
        /// 获取题目端的微课程
        /// </summary>
        /// <param name="id">任务ID</param>
        /// <returns></returns>
        string GetMicrolecture(string id);
    }
}

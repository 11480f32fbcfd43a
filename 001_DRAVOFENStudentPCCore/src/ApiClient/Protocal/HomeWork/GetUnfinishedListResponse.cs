/*
 * Page of unfinished homework: the total count plus TaskLogItems, which add nothing to
 * HomeworkBase.
 */
using DRAVOFEN.Student.PC.Model.Entities.Task;


namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork
{
    public class TaskLogItem:HomeworkBase
    {
       
    }
    public class GetUnfinishedListResponse
    {
       
        public int TotalCount { get; set; }

        public TaskLogItem[] Data { get; set; }
    }
}

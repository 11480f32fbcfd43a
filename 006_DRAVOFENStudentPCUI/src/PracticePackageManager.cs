/*
 * Opens a subject practice. Invalid or locked entries stop with a message or a membership prompt.
 * Otherwise the entry is copied into a task log item, and non-text papers go to the general task
 * path. Text papers are prepared through the exam and task managers before the matching view is
 * shown.
 */
using System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 入口打开考试 相关处理类
    /// </summary>
    public class PracticePackageManager : SingletonClass<PracticePackageManager>
    {
        public void EnterSubjectPractice(DRAVOFEN.Student.PC.Core.Models.SubjectPaperEntity _entity)
        {
            if (_entity == null)
            {
                System.Windows.Forms.MessageBox.Show("专题内容已失效");
                return;
            }
            if (_entity.Locked)
            {
                SingletonClass<VipPopManager>.Instance.VipAlert(PopType.ContentCharge);
                return;
            }
            // A missing task log id becomes Guid.Empty, and the item counts as a microlecture
            // exactly when the entry has a microlecture item.
            DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem log = new DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem()
            {
                AreaID = _entity.AreaID,
                PaperID = _entity.MIVOTOPaperId,
                SubjectPaperId = _entity.SubjectPaperId,
                Title = _entity.SubjectName,
                PaperName = _entity.ShowPaperName,
                Type = _entity.Type,
                Log = _entity.Log,
                TaskLogID = _entity.TaskLogId ?? Guid.Empty,
				Micro = _entity.MicrolectureItem,
                IsMicrolecture = _entity.MicrolectureItem != null
            };

            if (_entity.Type != DRAVOFEN.Student.PC.Model.PaperType.Text)
            {
                //进任务
                Common.TaskHelper.InitTask(log);
                return;
            }

            // Nothing is shown when the resource check fails.
            if (Common.TaskHelper.CheckResource(log))
            {
                // The log examined below is read from the exam manager's current task info after
                // this call and the task start.
                SingletonClass<DRAVOFEN.Student.PC.Core.Manager.ExamManager>.Instance.InitCurrentPractice(log);
                Guid taskId = SingletonClass<DRAVOFEN.Student.PC.Core.Manager.TaskManager>.Instance.StartTask();
                DRAVOFEN.Student.PC.Core.ApiClient.TaskLogModelItem taskLog = SingletonClass<DRAVOFEN.Student.PC.Core.Manager.ExamManager>.Instance.CurrentTaskInfo.Content.Log;
                // A present log with EndTime 0 is continued with the new task id, and its text
                // data is loaded by log id; otherwise nothing is resumed.
                if (taskLog != null && taskLog.EndTime == 0L)
                {
                    SingletonClass<DRAVOFEN.Student.PC.Core.Manager.ExamManager>.Instance.Continue(taskId);
                    SingletonClass<DRAVOFEN.Student.PC.Core.Manager.ExamTextManager>.Instance.InitData(taskLog.LogID, log.IsMicrolecture);
                }
                // Microlecture entries open the paper outline view instead of the text main view.
                if (log.IsMicrolecture)
                {
                    App.ShowView<DRAVOFEN.Student.PC.UI.TaskLayout.PaperOutlineView>(v => v.InitPaperResolver());
                    return;
                }
                App.ShowView<DRAVOFEN.Student.PC.UI.PaperView.TextMainView>(null);
            }
        }
    }
}

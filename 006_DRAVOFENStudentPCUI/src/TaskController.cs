/*
 * Holds the one task the student has picked, either a homework detail or a practice item, and
 * sends it to the right answering or result view. TaskDetails and SubjectPracticeDetails each
 * clear the earlier pick and set one of the two fields. StartTask, Continue, ReStartTask,
 * ViewTaskRecords and ViewRecord then read whichever field is set, so one of those loaders has to
 * run first. Starting or continuing prepares the homework package and the per-type managers.
 * EnterView then builds the current log, opens the view for the paper type and starts duration
 * timing; EndTask stops that timing, ends the log and moves on to results.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Task;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Manager;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// Used through SingletonClass, so the selection fields belong to the single shared instance. A
    /// new selection made from any screen replaces the one every other caller sees.
    /// </summary>
    public class TaskController : SingletonClass<TaskController>
    {
        // 当前任务
        private HWDetailsVo hWDetailsVo;

        /// <summary>
        /// Practice selection, set only by SubjectPracticeDetails. Both loaders call ClearVo first,
        /// so after a loader at most one of this field and hWDetailsVo is set. If a load fails
        /// after clearing, both fields are null.
        /// </summary>
        private DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem practiceVo;

        /// <summary>
        /// Each of these properties fetches the singleton on every access and caches nothing. The
        /// methods below share state with other screens through these managers, above all
        /// examManager.CurrentTaskInfo.
        /// </summary>
        private HomeWorkManager homeWorkManager => SingletonClass<HomeWorkManager>.Instance;

        private DRAVOFEN.Student.PC.Core.Manager.TaskManager taskManager => SingletonClass<DRAVOFEN.Student.PC.Core.Manager.TaskManager>.Instance;

        private ExamManager examManager => SingletonClass<ExamManager>.Instance;

        private ExamWordManager wordManager => SingletonClass<ExamWordManager>.Instance;

        private ExamReadManager readManager => SingletonClass<ExamReadManager>.Instance;

        private ExamTextManager textManager => SingletonClass<ExamTextManager>.Instance;

        private TaskDurationManager taskDurationManager => SingletonClass<TaskDurationManager>.Instance;

        // 当前任务类型
        private TaskType m_taskType => hWDetailsVo != null ? TaskType.Homework : TaskType.Practice;

        /// <summary>
        /// Homework takes precedence over practice. With nothing selected the result is Paper, so
        /// ViewRecord then takes the Paper branch.
        /// </summary>
        private PaperType m_paperType
        {
            get
            {
                if (hWDetailsVo != null) return hWDetailsVo.Type;
                if (practiceVo != null) return practiceVo.Type;
                return PaperType.Paper;
            }
        }

        /// <summary>
        /// After this, m_taskType reads Practice even though practiceVo is null, because it only
        /// tests hWDetailsVo. StartTask then passes null to StartPractice, which shows a retry tip.
        /// </summary>
        private void ClearVo()
        {
            hWDetailsVo = null;
            practiceVo = null;
        }

        /// <summary>
        /// 加载作业详情
        /// </summary>
        /// <param name="id">HomeworkId</param>
        public void TaskDetails(string id)
        {
            // Clearing first means a failed load leaves nothing selected instead of the earlier
            // task.
            ClearVo();
            // 加载作业详情
            HWDetailsVo taskVo = GetDetailVo(id);
            if (taskVo == null) return;

            hWDetailsVo = taskVo;

            // Any other View value only stores the detail and opens no view.
            switch (taskVo.View)
            {
                case HomeworkView.PaperOutline:
                    // The false flag here opens the outline for a first start; ReStartTask passes
                    // true for the same view.
                    App.ShowView<PaperOutlineView>(o => o.ShowTaskDetails(taskVo, false));
                    break;

                case HomeworkView.Result:
                    // This works because hWDetailsVo was set just above, so the homework branch of
                    // ViewTaskRecords is taken.
                    ViewTaskRecords();
                    break;
            }
        }

        /// <summary>
        /// 加载并返回任务详情
        /// </summary>
        private HWDetailsVo GetDetailVo(string id)
        {
            // Every null return from this method makes TaskDetails stop without selecting
            // anything.
            HWDetailsVo detail = homeWorkManager.GetDetails(id);
            if (detail == null)
            {
                TipDialog.Show("请稍后再试");
                return null;
            }
            // Locked MIVOTOWeb content goes through book activation. Other locked content only shows
            // the content charge prompt.
            if (detail.Lock)
            {
                if (detail.ContentSource == HomeworkContentSourceEnum.MIVOTOWeb)
                {
                    // The book lookup uses the detail's own Id.
                    var resp = taskManager.GetTaskBook(detail.Id);
                    if (resp == null)
                    {
                        TipDialog.Show("图书或已失效");
                        return null;
                    }
                    // When the response reports activation, null is returned here without showing
                    // any prompt.
                    if (resp.IsActivation)
                    {
                        return null;
                    }
                    else
                    {
                        // The subject is looked up by the book's BookId with a second argument of
                        // 0. A null subject ends the load without a message.
                        var subject = SingletonClass<DRAVOFEN.Student.PC.Core.Manager.PracticeManager>.Instance.GetSubjectV3(resp.BookId, 0);
                        if (subject == null) return null;

                        DialogResult result = new Dialogs.dlgActiveBook(subject.SubjectId, subject.SubjectName, subject.SubjectPicture).ShowDialog();
                        // On OK the book is open now, so the detail is loaded again with its content.
                        if (result == DialogResult.OK)
                        {
                            // The recursive call repeats every check. If the detail is still
                            // locked, the activation dialog appears again.
                            return GetDetailVo(id);
                        }
                    }
                    // Reached when the dialog closes with any result other than OK.
                    return null;
                }
                // Covers locked content from any source other than MIVOTOWeb.
                VipPopManager.Instance.VipAlert(PopType.ContentCharge);
                return null;
            }

            // 加载资源清单和题目
            detail.HWContent = homeWorkManager.GetContent(id);

            // Only unlocked details get HWContent attached. StartTask and Continue read
            // HWContent.Word and ContentId from it.
            return detail;
        }

        /// <summary>
        /// 开始作业
        /// </summary>

        public void StartTask()
        {
            // This outer try catches only FileNotFoundException, so the waiting indicator is
            // hidden. Any other exception from the practice path or the package step passes up to
            // the caller.
            try
            {
                // 1. 先判断练习类型
                if (m_taskType == TaskType.Practice)
                {
                    // isReStart is true, so StartPractice clears the answers of the new log before
                    // opening the view.
                    StartPractice(practiceVo, true);
                    return;
                }
                else if (m_taskType == TaskType.Homework)
                {
                    HWDetailsVo homeworkVo = hWDetailsVo;

                    // CanStart false stops the start before any package or server call is made.
                    if (!homeworkVo.CanStart)
                    {
                        TipDialog.Show("该作业不能再做了");
                        return;
                    }
                    // 作业包
                    bool packageReady = Manager.HWPackageManager.Instance.TryInitTaskPackage(homeworkVo);

                    // When the package is not ready, the only step is hiding the waiting
                    // indicator, as done further down.
                    if (packageReady)
                    {
                        // 1. 调用开始任务 
                        var logDetail = homeWorkManager.Start(homeworkVo.Id);
                        // A null response and a response carrying an empty LogId both count as
                        // failure, and no view is opened.
                        if (logDetail == null || logDetail.LogId == Guid.Empty)
                        {
                            App.MainForm.HideWaiting();
                            TipDialog.Show("再试一次？");
                            return;
                        }
                        // 初始化任务配置
                        homeworkVo.Setting.Switch = logDetail.IsSwitch;

                        //2. 初始化题目
                        {
                            // InitCurrentTask must run before the type-specific setup and before
                            // EnterView, which reads examManager.CurrentTaskInfo. Paper and
                            // ExamPaper need no setup beyond this.
                            examManager.InitCurrentTask(homeworkVo);

                            // 任务记录id
                            Guid logId = logDetail.LogId;

                            switch (homeworkVo.Type)
                            {
                                case PaperType.Word:
                                    // Word groups come from the homework content, so this needs
                                    // the HWContent attached by GetDetailVo.
                                    wordManager.InitHw(homeworkVo.Id, homeworkVo.HWContent.Word.Types);
                                    break;
                                case PaperType.ReadAloud:
                                    // Read-aloud content is loaded under the new log id returned
                                    // by Start.
                                    readManager.GetContents(homeworkVo.HWContent.ContentId, logId);
                                    break;
                                case PaperType.Text:
                                    break;
                            }
                        }

                        // This inner try separates missing resource files, which can be fixed by
                        // clearing the cache, from all other load errors.
                        try
                        {

                            EnterView(homeworkVo.Type, logDetail.LogId);
                        }
                        catch (System.IO.FileNotFoundException fnfe)
                        {
                            var log = LogManager.GetLogger(typeof(TaskController));
                            log.Warn(fnfe.Message, null);
                            // After a confirm, the cache is cleared and StartTask is posted to run
                            // again. That run calls homeWorkManager.Start once more and gets a new
                            // log.
                            if (ConfirmDialog.Show("资源加载失败，【确定】清除缓存并重试；\n或联系客服。") == DialogResult.OK)
                            {
                                bool cacheCleared = taskManager.CleanAll();
                                if (cacheCleared) App.PostContext(() => StartTask());
                            }
                            // Runs whether or not the user confirmed and whether or not the cache
                            // was cleared.
                            App.MainForm.HideWaiting();
                        }
                        catch (Exception ex)
                        {
                            var log = LogManager.GetLogger(typeof(TaskController));
                            log.Warn(ex.Message, null);
                            // The reference text is added only when the exception has a message,
                            // so an empty message leaves the tip plain.
                            string msg = string.IsNullOrEmpty(ex.Message) ? "" : "\n参考信息：" + ex.Message;
                            TipDialog.Show("加载失败，请移至个人中心清除缓存后重试或联系客服。" + msg);
                            App.MainForm.HideWaiting();
                        }
                    }
                    else
                    {
                        App.MainForm.HideWaiting();
                    }
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                App.MainForm.HideWaiting();
            }

        }

        /// <summary>
        /// Shared by StartTask, Continue and the paper branch of StartPractice. BuildCurrLog must
        /// run first because the views and PositionLog work on the current log.
        /// </summary>
        internal void EnterView(PaperType paperType, Guid logId)
        {
            examManager.CurrentTaskInfo.BuildCurrLog(logId, true);
            switch (paperType)
            {
                case PaperType.Paper:
                case PaperType.ExamPaper:
                    // Only the paper types call PositionLog before their view opens.
                    examManager.CurrentTaskInfo.PositionLog();
                    if (paperType == PaperType.Paper)
                    {
                        App.ShowView<PaperView.MainView>(null);
                    }
                    else if (paperType == PaperType.ExamPaper)
                    {
                        App.ShowView<PaperView.WriteMainView>(null);
                    }
                    break;
                case PaperType.Word:
                    wordManager.LoadWordResult(logId);
                    App.ShowView<PaperView.WordMainView>(null);
                    break;
                case PaperType.Text:
                    textManager.InitText_Answer(logId, false);
                    App.ShowView<PaperView.TextMainView>(null);
                    break;
                case PaperType.ReadAloud:
                    // Read-aloud opens its own form through PostContext and hides the main form.
                    // The lines after this switch run as soon as the action is posted, before the
                    // form is shown.
                    App.PostContext(() =>
                    {
                        ReadMainView readMainView = new ReadMainView(logId, readManager.PaperInfo);
                        readMainView.Show();
                        App.MainForm.Hide();
                    });
                    break;
                default:
                    // Unsupported types return here, so the waiting indicator stays up and no
                    // duration timing starts.
                    TipDialog.Show("不支持的类型");
                    return;
            }
            App.MainForm.HideWaiting();
            // The timing started here is the one EndTask collects by the same log id.
            taskDurationManager.Start(logId, DateTime.Now);
        }

        /// <summary>
        /// 继续答题
        /// </summary>
        public void Continue()
        {
            // The log id stays empty when the package is not ready or nothing is selected, and
            // then the retry tip is shown.
            Guid logId = Guid.Empty;
            PaperType paperType = PaperType.Paper;
            if (m_taskType == TaskType.Homework)
            {
                var detail = hWDetailsVo;
                bool packageReady = HWPackageManager.Instance.TryInitTaskPackage(detail);
                if (packageReady)
                {
                    // examManager.Continue takes the detail and returns the log to resume.
                    // InitCurrentTask and the type setup follow, mirroring StartTask but with no
                    // server Start call.
                    logId = examManager.Continue(detail);
                    examManager.InitCurrentTask(detail);
                    switch ((detail).Type)
                    {
                        case PaperType.Word:
                            wordManager.InitHw(detail.Id, detail.HWContent.Word.Types);
                            break;
                        case PaperType.ReadAloud:
                            readManager.GetContents(detail.HWContent.ContentId, logId);
                            break;
                        case PaperType.Text:
                            break;
                    }
                    // For homework, the paper type is set only when the package was ready;
                    // otherwise it stays Paper with an empty log.
                    paperType = detail.Type;
                }
            }
            else if (m_taskType == TaskType.Practice)
            {
                var info = examManager.CurrentTaskInfo;
                // Practice resumes from the log already held in CurrentTaskInfo. This needs a
                // current practice set up earlier, for example by InitCurrentPractice.
                logId = examManager.Continue(info.CurrentTaskLog.LogId);
                paperType = info.PaperType;
            }

            if (logId == Guid.Empty)
            {
                TipDialog.Show("再试一次？");
            }
            else
            {
                EnterView(paperType, logId);
            }
        }

        /// <summary>
        /// 开始/重新开始答题
        /// </summary>
        public void ReStartTask()
        {
            // For practice the SubjectPaperId is sent as a string; for homework the Id is sent.
            // With nothing selected, the null-conditional gives null, and ValiDataAuth is called
            // with it.
            string paperId = m_taskType != TaskType.Homework ? practiceVo?.SubjectPaperId.ToString() : hWDetailsVo?.Id;  // 课后作业
            var result = taskManager.ValiDataAuth(paperId);
            // An allowed check only reopens the outline. The start itself happens later from that
            // view.
            if (result.isAllow)
            {
                App.ShowView<PaperOutlineView>(o =>
                {
                    if (m_taskType == TaskType.Homework)
                    {
                        // The true flag marks this as a restart, unlike TaskDetails.
                        o.ShowTaskDetails(hWDetailsVo, true);
                    }
                    else
                    {
                        o.InitPaperResolver();
                    }
                });
            }
            else
            {
                // NeedWx rejections show the function-charge popup. Every other rejection shows
                // the server's message as it is.
                if (result.RejectCode == RejectCode.NeedWx)
                {
                    VipPopManager.Instance.VipAlert(PopType.FuncCharge);
                }
                else
                {
                    TipDialog.Show(result.Message);
                }
            }
        }

        /// <summary>
        /// 结束任务
        /// </summary>
        public bool EndTask(Guid taskLogId)
        {
            // Returns false only for an empty log id or a missing current task. Every other path
            // returns true, even when the server end fails.
            TaskInfo info = examManager.CurrentTaskInfo;
            if (taskLogId == Guid.Empty || info == null) return false;

            DateTime endtime = DateTime.Now;
            // When no timing record exists for the log, the current time and a duration of -1 are
            // sent instead.
            long duration = -1;
            LogCollect duTime = taskDurationManager.End(taskLogId);
            if (duTime != null)
            {
                endtime = duTime.EndTime;
                duration = duTime.Duration;
            }
            // 词汇题
            if (info.PaperType == PaperType.Word && !wordManager.IsLastGroup)
            {
                // The next group index is the current word's GroupIndex plus one; for example,
                // group 2 leads to 3, and with no current word it is 0. Timing has already ended
                // above, but the server log is not ended on this path.
                var curWord = wordManager.CurWord;
                int nextGroupIndex = curWord != null ? curWord.GroupIndex + 1 : 0;
                ViewWordResult(taskLogId, nextGroupIndex);
                return true;
            }

            // 结束任务
            if (taskManager.EndTask(taskLogId, endtime, duration))
            {
                // The current log is marked finished only when the server end succeeds. The result
                // views below open in either case.
                info.FinishCurLog();
            }

            // 作业结束
            switch (info.PaperType)
            {
                case PaperType.Word:
                    // The final word result always uses the default group index 0.
                    ViewWordResult(taskLogId);
                    break;
                // 口语单独处理
                case PaperType.Text:
                case PaperType.Paper:
                case PaperType.ExamPaper:
                case PaperType.ReadAloud:
                    ViewTaskRecords();
                    break;
            }

            return true;
        }

        /// <summary>
        /// WordAnalysis runs on a background task, and only the view opening is posted back through
        /// PostContext. A null response shows nothing.
        /// </summary>
        void ViewWordResult(Guid taskLogId, int groupIndex = 0)
        {
            Task.Factory.StartNew(() =>
            {
                var resp = SingletonClass<WordManager>.Instance.WordAnalysis(taskLogId, groupIndex);

                if (resp != null)
                {
                    App.PostContext(() =>
                    {
                        App.ShowView<ViewWordResult>(v => v.InitData(resp));
                    });
                }
            });
        }

        /// <summary>
        /// 查看当前作业
        /// </summary>
        public void ViewTaskRecords()
        {
            // A homework opened from its card (TaskHelper.InitTask) is the current task rather
            // than one selected here; its own records are shown.
            var info = examManager.CurrentTaskInfo;
            // This check runs before the selection check, so it works even when neither field is
            // set.
            if (info != null && info.TaskType == TaskType.Task && info.TaskVo == null)
            {
                App.ShowView<DRAVOFEN.Student.PC.UI.TaskLayout.frmTaskView>(o => o.Init(null));
                return;
            }
            // Reached when neither loader succeeded, including after a ClearVo with no later load.
            if (hWDetailsVo == null && practiceVo == null)
            {
                TipDialog.Show("无法获取学习任务结果");
                return;
            }

            TaskViewResponse resp = null;
            string tip = string.Empty;

            switch (m_taskType)
            {
                case TaskType.Practice:
                    // Word and Text practice skip the server task view and are loaded from the
                    // current task's log id instead.
                    if (practiceVo.Type == PaperType.Word || practiceVo.Type == PaperType.Text)
                    {
                        TaskHelper.InitTaskData(examManager.CurrentTaskInfo.TaskLogID);
                        return;
                    }
                    resp = taskManager.ViewSubjectTask(practiceVo.SubjectPaperId);
                    break;

                case TaskType.Homework:
                    // Only homework supplies a tip; for practice it stays empty.
                    tip = hWDetailsVo.Setting?.Tip;
                    resp = taskManager.ViewTask(hWDetailsVo.Id);
                    break;
            }
            // A null server response ends the method without any message.
            if (resp == null) return;

            App.ShowView<DRAVOFEN.Student.PC.UI.TaskLayout.frmTaskView>(o => o.ShowTaskDetails(m_paperType, resp, tip));
        }

        /// <summary>
        /// 查看结果
        /// </summary>
        /// <param name="logId"></param>
        public void ViewRecord(Guid logId)
        {
            // Only homework prepares the package and the current task here. Practice depends on
            // the current task already being set.
            if (m_taskType == TaskType.Homework)
            {
                // 作业包
                bool packageReady = Manager.HWPackageManager.Instance.TryInitTaskPackage(hWDetailsVo);

                if (packageReady == false)
                {
                    App.MainForm.HideWaiting();
                    return;
                }

                try
                {
                    examManager.InitCurrentTask(hWDetailsVo);
                }
                catch (Exception ex)
                {
                    // The exception message is shown, and the method returns without hiding the
                    // waiting indicator.
                    TipDialog.Show(ex.Message);
                    return;
                }
            }

            switch (m_paperType)
            {
                case PaperType.Word:
                    // Unlike ViewWordResult, the analysis runs here on the calling thread, and
                    // only the view is posted.
                    DRAVOFEN.Student.PC.Core.ApiClient.Protocal.AnalysisResponse resp = SingletonClass<WordManager>.Instance.WordAnalysis(logId, 0);
                    if (resp != null)
                    {
                        App.PostContext(() =>
                        {
                            App.ShowView<ViewWordResult>(v => v.InitData(resp));
                        });
                    }
                    break;
                case PaperType.Text:
                    DRAVOFEN.Student.PC.Core.ApiClient.Protocal.TextAnalysisResponse textResp = textManager.TextAnalysis(logId);
                    if (textResp != null)
                    {
                        App.PostContext(() =>
                        {
                            App.ShowView<ViewTextResult>(v => v.InitData(textResp));
                        });
                    }
                    break;
                case PaperType.Paper:
                case PaperType.ExamPaper:
                    DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task.PaperAnalysisResponse analysis = taskManager.PaperAnalysis(logId);
                    // Only committed analyses are shown. Detail and Animation open the same result
                    // view, LimitedStandard shows the function-charge popup, and any other status
                    // or type does nothing.
                    if (analysis != null && analysis.Status == LogStatus.Commited)
                    {
                        switch (analysis.ShowAnalysisType)
                        {
                            case ShowResultType.Detail:
                            case ShowResultType.Animation:
                                App.ShowView<ViewPaperResult>(v => v.InitData(logId, analysis));
                                break;
                            case ShowResultType.LimitedStandard:
                                VipPopManager.Instance.VipAlert(PopType.FuncCharge);
                                break;
                        }
                    }
                    break;

                case PaperType.ReadAloud:
                    ReadAnalysisResponse read = taskManager.ReadAnalysis(logId);
                    if (read != null)
                    {
                        App.ShowView<ViewReadResult>(o => o.InitData(read));
                    }
                    break;

                default:
                    // 口语等类型
                    break;
            }
            // Reached by every branch, including the default one, so the waiting indicator is
            // hidden even when no view opened.
            App.MainForm.HideWaiting();
        }

        /// <summary>
        /// 专题点击
        /// </summary>
        /// <param name="_entity">对象</param>
        public void SubjectPracticeDetails(SubjectPaperEntity _entity)
        {
            // These checks run before ClearVo, so a rejected entity leaves the earlier selection
            // in place.
            if (_entity == null)
            {
                MessageBox.Show("专题内容已失效");
                return;
            }
            if (_entity.MIVOTOPaperId == Guid.Empty)
            {
                MessageBox.Show("试卷异常，请联系客服！");
                return;
            }
            if (_entity.Locked)
            {
                VipPopManager.Instance.VipAlert(PopType.ContentCharge);
                return;
            }

            ClearVo();

            //初始化
            DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem item = new DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem()
            {
                AreaID = _entity.AreaID,
                PaperID = _entity.MIVOTOPaperId,
                SubjectPaperId = _entity.SubjectPaperId,
                Title = _entity.SubjectName,
                PaperName = _entity.ShowPaperName,
                Type = _entity.Type,
                Log = _entity.Log,
                Micro = _entity.MicrolectureItem
            };
            // Without a TaskLogId the field keeps its default, and the check below then compares
            // it with Guid.Empty.
            if (_entity.TaskLogId.HasValue) item.HistoryTaskLogID = _entity.TaskLogId.Value;

            // For word papers the same MIVOTOPaperId doubles as the unit id, and the part id comes
            // from the entity.
            if (_entity.Type == PaperType.Word)
            {
                item.UnitId = _entity.MIVOTOPaperId;
                item.PartId = _entity.PartId;
            }
            try
            {
                // The item is selected before the resource check, so it stays selected even when
                // the check fails.
                this.practiceVo = item;

                bool _SourceReady = TaskHelper.CheckResource(item);

                if (_SourceReady)
                {
                    // A history log shows that log's records instead of starting a new practice.
                    if (practiceVo.HistoryTaskLogID != Guid.Empty)
                    {
                        examManager.InitCurrentPractice(item);
                        ViewTaskRecords();
                    }
                    else
                    {
                        StartPractice(practiceVo);
                    }
                    // When the resource check fails, this is skipped and the waiting indicator is
                    // left to TaskHelper.
                    App.MainForm.HideWaiting();
                }
            }
            catch (TaskCancelException)
            { }
            catch (Exception ex)
            { throw new CustomException(ex.Message); }
        }

        /// <summary>
        /// 开始课时练
        /// </summary>
        /// <param name="curTask"></param>
        /// <param name="isReStart"></param>
        private void StartPractice(DRAVOFEN.Student.PC.Core.ApiClient.UserTaskLogItem curTask, bool isReStart = false)
        {
            // Reached from StartTask when nothing is selected, because m_taskType then reads
            // Practice.
            if (curTask == null)
            {
                TipDialog.Show("请稍后重试");
                return;
            }

            Guid taskLogId;

            try
            {
                // 开始任务 
                taskLogId = examManager.StartPratice(curTask);

                // An empty log id means the server start failed, and no view is opened.
                if (taskLogId == Guid.Empty)
                {
                    TipDialog.Show("未能成功开始，请稍后重试");
                    return;
                }

                // 重新开始时先清除作答记录
                if (isReStart)
                {
                    // Clearing runs after the new log exists, so it removes answers tied to that
                    // log id.
                    examManager.ClearAnswers(taskLogId);
                }
                // Only Paper and ExamPaper go through EnterView. The other types open their views
                // directly, so no log is built and no duration timing starts for them here.
                switch (curTask.Type)
                {
                    // 试卷
                    case PaperType.Paper:
                    case PaperType.ExamPaper:
                        EnterView(curTask.Type, taskLogId);
                        break;
                    // 词汇
                    case PaperType.Word:
                        wordManager.LoadWordResult(taskLogId);
                        App.ShowView<PaperView.WordMainView>(null);
                        break;
                    // 写作
                    case PaperType.Text:
                        textManager.InitText_Answer(taskLogId, false);
                        App.ShowView<PaperView.TextMainView>(null);
                        break;
                    // 朗读题
                    case PaperType.ReadAloud:
                        App.PostContext(() =>
                        {
                            // Read-aloud content is loaded inside the posted action, under the
                            // practice PaperID and the new log.
                            readManager.GetContents(curTask.PaperID, taskLogId);
                            ReadMainView readMainView = new ReadMainView(taskLogId, readManager.PaperInfo);
                            readMainView.Show();
                            App.MainForm.Hide();
                        });
                        break;
                    default:
                        TipDialog.Show("不支持的类型");
                        return;
                }

                // Skipped for unsupported types, which return early.
                App.MainForm.HideWaiting();
            }
            catch (TaskCancelException)
            {
            }
            catch (Exception ex)
            {
                // Only the message is kept. TaskCancelException is swallowed above, so cancelling
                // ends the start quietly.
                throw new CustomException(ex.Message);
            }
        }

        /// <summary>
        /// 判断题目完成情况
        /// </summary>
        /// <returns>是否可以交卷</returns>
        public bool ValidateEnd(PaperType type)
        {
            // If a manager returns None, no case below matches and the method returns false
            // without a message.
            CompleteRate rate = CompleteRate.None;
            string message = "检测到您有未完成的题目，您可点击未作答题号进入答题。";

            switch (type)
            {
                case PaperType.Word:
                    rate = wordManager.GetRate();
                    break;

                case PaperType.Text:
                    message = "检测到您有未完成的题目，您是否要继续答题？";
                    rate = textManager.GetRate();
                    break;

                case PaperType.Paper:
                case PaperType.ExamPaper:
                    rate = examManager.GetRate();
                    break;

                case PaperType.ReadAloud:
                    rate = readManager.GetRate();
                    break;

                default:
                    // Any type outside these four throws instead of returning false.
                    throw new System.NotSupportedException("不支持类型");
            }

            bool submit = false;
            switch (rate)
            {
                case CompleteRate.Empty:
                    TipDialog.Show("检测到您还未作答题目，请认真完成。");
                    break;

                case CompleteRate.Semi:
                    // Semi completion asks with custom buttons, and only OK means submit. Text
                    // uses its own prompt, set above.
                    submit= new ConfirmDialog().Show(message, "确定交卷", "继续答题", false) == DialogResult.OK;
                    break;

                case CompleteRate.Full:
                    // A fully answered Paper is submitted without asking. The other types still
                    // ask for confirmation.
                    if (type == PaperType.Paper)
                    {
                        submit = true;
                    }
                    else
                    {
                        submit = ConfirmDialog.Show("确定要交卷吗？") == DialogResult.OK;
                    }
                    break;
            }
            return submit;
        }
    }
}

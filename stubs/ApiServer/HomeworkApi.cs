// Stand-in for the API server's homework service (api/V2/Student/hw/*, the task start, end and
// hand-in, the homework's attempt list, book activation and package addresses): homework of the
// student's class, whether it is open, locked or done, its content and files, and the attempts.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Paper;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;
using HomeworkTimingResult = DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork.HomeworkTimingResult;
using HomeworkView = DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork.HomeworkView;

namespace ApiServer
{
    public static class HomeworkApi
    {
        public static void Register(Router r)
        {
            r.Map<GetListRequest, GetListResponse>(GetList);
            r.Map<GetUnfinishedListRequest, GetUnfinishedListResponse>(GetUnfinishedList);
            r.Map<GetDetailsRequest, GetDetailsResponse>(GetDetails);
            r.Map<GetContentRequest, GetContentResponse>(GetContent);
            r.Map<GetContentFileInfoRequest, GetContentFileInfoResponse>(GetContentFileInfo);
            r.Map<StartRequest, HwLogResponse>((c, q) => LogResponse(c, Start(c, c.State.FindHomework(c.Me, q.hwId))));
            r.Map<ContinueRequest, HwLogResponse>(Continue);
            r.Map<CheckRecordRequest, CheckRecordResponse>(CheckRecord);
            r.Map<GetTimeRequest, GetTimeResponse>((c, q) => new GetTimeResponse { TimeStamp = ServerState.Now });
            r.Map<GetMicrolectureRequest, GetMicrolectureResponse>(GetMicrolecture);
            r.Map<StartTaskRequest, StartTaskResponse>((c, q) => new StartTaskResponse { TaskLogID = Start(c, c.State.FindHomework(c.Me, q.TaskId.ToString())).ID });
            r.Map<EndTaskRequest, EmptyResponse>(EndTask);
            r.Map<HandRequest, HandResponse>(Hand);
            r.Map<TaskViewRequest, TaskViewResponse>(TaskView);
            r.Map<WaitTaskListRequest, WaitTaskListResponse>(WaitTaskList);
            r.Map<TaskBookRequest, TaskBookResponse>(TaskBook);
            r.Map<ActivateBooksRequest, ActivateBooksResponse>(ActivateBooks);
            r.Map<DownPaperRequest, DownPaperResponse>(DownPaper);
        }

        private static List<TaskLog> Logs(Call c, Homework hw)
        {
            return c.State.LogsOf(c.Me, p => p.HomeworkID == hw.ID).ToList();
        }

        private static bool Overdue(Homework hw)
        {
            return ServerState.Now > hw.EndTime;
        }

        /// <summary>
        /// Open homework can be done; overdue homework only when it allows a make-up; done
        /// homework again only when it allows a restart; locked homework not at all.
        /// </summary>
        private static bool CanStart(Call c, Homework hw)
        {
            var done = Logs(c, hw).Any(p => p.EndTime > 0);
            return !c.State.IsLocked(c.Me, hw) && ServerState.Now >= hw.StartTime && (!Overdue(hw) || hw.MakeUp) && (!done || hw.Restart);
        }

        private static T Fill<T>(Call c, Homework hw, T item) where T : HomeworkBase
        {
            item.ID = hw.ID;
            item.Gid = hw.ID;
            item.Name = hw.Name;
            item.Image = c.Url("files/media/cover.png");
            item.HwMode = hw.HwMode;
            item.Content = hw.Remark;
            item.StartTime = hw.StartTime;
            item.EndTime = hw.EndTime;
            item.ContentType = hw.ContentType;
            item.ContentSource = hw.ContentSource;
            item.LimitVip = hw.LimitVip;
            item.Lock = c.State.IsLocked(c.Me, hw);
            item.CanStart = CanStart(c, hw);
            // Started: an attempt is open (questions are left to do), or the homework is overdue and
            // may still be made up.
            var open = Logs(c, hw).Any(p => p.EndTime == 0);
            item.State = open || (Overdue(hw) && hw.MakeUp) ? HomeworkStateEnum.Started : !Overdue(hw) ? HomeworkStateEnum.NotStarted : HomeworkStateEnum.End;
            item.Remark = hw.Remark;
            item.Tip = hw.Tip;
            var full = item as HomeworkItem;
            if (full != null)
            {
                var ended = Logs(c, hw).Where(p => p.EndTime > 0).ToList();
                full.Finished = ended.Count > 0;
                if (full.Finished)
                {
                    var best = ended.OrderByDescending(p => Results.Score(c, p)).First();
                    full.Result = new HomeworkItem.HomeworkResult
                    {
                        ShowScore = true,
                        EvalComplete = true,
                        Review = true,
                        Score = Scoring.Text(Results.Score(c, best)),
                        MakeUp = best.EndTime > hw.EndTime
                    };
                }
            }
            return item;
        }

        private static GetListResponse GetList(Call c, GetListRequest q)
        {
            var all = c.State.HomeworkOf(c.Me).ToList();
            return new GetListResponse
            {
                TotalCount = all.Count,
                Data = Page(all, q.PageNumber, q.PageSize).Select(hw => Fill(c, hw, new HomeworkItem())).ToArray()
            };
        }

        private static GetUnfinishedListResponse GetUnfinishedList(Call c, GetUnfinishedListRequest q)
        {
            var open = c.State.HomeworkOf(c.Me).Where(hw => !Logs(c, hw).Any(p => p.EndTime > 0) && (!Overdue(hw) || hw.MakeUp)).ToList();
            return new GetUnfinishedListResponse
            {
                TotalCount = open.Count,
                Data = Page(open, q.PageNumber, q.PageSize).Select(hw => Fill(c, hw, new TaskLogItem())).ToArray()
            };
        }

        public static IEnumerable<T> Page<T>(IEnumerable<T> items, int page, int size)
        {
            if (size <= 0)
                size = 10;
            return items.Skip((Math.Max(page, 1) - 1) * size).Take(size);
        }

        private static GetDetailsResponse GetDetails(Call c, GetDetailsRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.id);
            var detail = Fill(c, hw, new GetDetailsResponse());
            detail.View = detail.Finished ? HomeworkView.Result : HomeworkView.Prepare;
            detail.Countdown = Math.Max(0, hw.EndTime - ServerState.Now);
            detail.Restart = hw.Restart;
            detail.Setting = new GetDetailsResponse.HwSetting
            {
                Switch = hw.Switch,
                MakeUp = hw.MakeUp,
                AnalysisTypeResult = new HomeworkTimingResult { TimingType = (int)hw.Analysis },
                MultiSubmitResult = new HomeworkTimingResult { TimingType = (int)(hw.Restart ? HomeworkSettingAuth.Allow : HomeworkSettingAuth.Never) },
                Tip = hw.Tip
            };
            return detail;
        }

        private static GetContentResponse GetContent(Call c, GetContentRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.id);
            var resp = new GetContentResponse { ID = hw.ID, ContentType = hw.ContentType, ContentID = hw.ContentID.ToString() };
            if (hw.ContentType == PaperType.Word)
            {
                var word = c.Content.Word(hw.ContentID);
                resp.Word = new GetContentResponse.WordInfo
                {
                    Group = word.Parts.Select(p => new GetContentResponse.WordGroup
                    {
                        Items = p.Words.Select(w => new GetContentResponse.WordItem { ID = w.ID.ToString(), Word = w.Title }).ToArray()
                    }).ToArray(),
                    Types = WordTextApi.Stages
                };
            }
            else if (hw.ContentType == PaperType.Text)
            {
                resp.Text = new GetContentResponse.TextInfo
                {
                    Items = c.Content.Text(hw.ContentID).TopicInfoList.Select(p => new GetContentResponse.TextSentence { Text = p.Title }).ToArray()
                };
            }
            else if (hw.ContentType == PaperType.ReadAloud)
            {
                var read = c.Content.Read(hw.ContentID);
                resp.Read = new HWItem.ReadInfo
                {
                    Symbol = ReadApi.Symbol(c, read.SymbolID),
                    Data = read.Items.Select(p => new HWItem.ReadItem { Text = p.Text, Points = p.Points }).ToArray()
                };
            }
            else
            {
                var paper = c.Content.Paper(hw.ContentID);
                resp.Paper = new GetContentResponse.PaperInfo
                {
                    Score = Results.Items(paper).Sum(p => p.Item2.Score),
                    Items = paper.Groups.Select(g => new GetContentResponse.QuesItem
                    {
                        Title = g.Title,
                        Score = Scoring.Text((g.ExamTopics ?? new List<DRAVOFEN.Student.PC.Core.Question>()).SelectMany(p => p.TopicInfoList).Sum(p => p.Score))
                    }).ToArray()
                };
            }
            return resp;
        }

        /// <summary>
        /// The package, and for a listening paper its common audio; both addresses end in the
        /// content's or area's id, which the client keys its local copies by.
        /// </summary>
        private static GetContentFileInfoResponse GetContentFileInfo(Call c, GetContentFileInfoRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.ID);
            Unlocked(c, hw);
            var files = new List<GetContentFileInfoResponse.FileInfo>
            {
                new GetContentFileInfoResponse.FileInfo { Url = c.Url("files/packages/" + hw.ContentID + ".zip"), Type = FileType.视频文本包 }
            };
            if (hw.AreaID != Guid.Empty)
                files.Add(new GetContentFileInfoResponse.FileInfo { Url = c.Url("files/common/" + hw.AreaID + ".zip"), Type = FileType.题目公共音频 });
            return new GetContentFileInfoResponse { Files = files.ToArray() };
        }

        /// <summary>
        /// Locked homework is refused: VIP-only content as VIP失效, a book not yet activated as a
        /// plain refusal.
        /// </summary>
        private static void Unlocked(Call c, Homework hw)
        {
            if (c.State.IsLocked(c.Me, hw))
            {
                if (hw.LimitVip != ContentFreeType.Common && !c.State.IsVip(c.Me))
                    throw new ServerError(ProtocolError.VIP失效, "该作业为会员专享，开通会员后可做");
                throw ServerError.Refused("请先激活图书");
            }
        }

        private static TaskLog Start(Call c, Homework hw)
        {
            Unlocked(c, hw);
            if (!CanStart(c, hw))
                throw ServerError.Refused("该作业不能再做了");
            // A word homework is done group by group in one attempt, handed in after its last
            // group, a paper until it is handed in: starting it again goes on with the open
            // attempt and its answers.
            var open = Logs(c, hw).LastOrDefault(p => p.EndTime == 0);
            if ((hw.ContentType == PaperType.Word || Results.IsPaper(hw.ContentType)) && open != null)
                return open;
            return c.State.StartLog(c.Me, p => p.HomeworkID == hw.ID, () => new TaskLog { HomeworkID = hw.ID, ContentID = hw.ContentID, Type = hw.ContentType, Title = hw.Name });
        }

        private static HwLogResponse LogResponse(Call c, TaskLog log)
        {
            var hw = c.State.FindHomework(c.Me, log.HomeworkID);
            return new HwLogResponse { ID = log.ID.ToString(), timestamp = ServerState.Now, Option = new HwSetting { itemSwitch = hw.Switch } };
        }

        private static HwLogResponse Continue(Call c, ContinueRequest q)
        {
            Guid logId;
            Guid.TryParse(q.id, out logId);
            var log = c.State.FindLog(c.Me, logId);
            if (!string.Equals(log.HomeworkID, q.hwId, StringComparison.OrdinalIgnoreCase))
                throw ServerError.NotFound("作答记录");
            if (log.EndTime > 0)
                throw ServerError.Refused("这次作答已经交卷");
            return LogResponse(c, log);
        }

        private static CheckRecordResponse CheckRecord(Call c, CheckRecordRequest q)
        {
            Guid logId;
            Guid.TryParse(q.id, out logId);
            var log = c.State.Logs.FirstOrDefault(p => p.ID == logId && p.StudentID == c.Me.ID && string.Equals(p.HomeworkID, q.hwId, StringComparison.OrdinalIgnoreCase));
            // 0: the attempt is open and can go on; 1: it has been handed in; 2: there is none.
            return new CheckRecordResponse { id = q.id, state = log == null ? 2 : log.EndTime > 0 ? 1 : 0 };
        }

        private static GetMicrolectureResponse GetMicrolecture(Call c, GetMicrolectureRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.ID);
            // A homework without a micro-lecture answers with no address: the outline, which asks
            // for every homework, then offers none.
            if (hw.Micro == null)
                return new GetMicrolectureResponse();
            return new GetMicrolectureResponse { Id = hw.Micro.ID.ToString(), Title = hw.Micro.Title, Url = c.Url("files/media/" + hw.Micro.File) };
        }

        /// <summary>
        /// Hands an attempt in; ending it again changes nothing.
        /// </summary>
        private static EmptyResponse EndTask(Call c, EndTaskRequest q)
        {
            var log = c.State.FindLog(c.Me, q.TaskLogID);
            if (log.EndTime == 0)
            {
                log.EndTime = q.EndTime > 0 ? q.EndTime : ServerState.Now;
                log.Duration = q.Duration > 0 ? q.Duration : log.EndTime - log.StartTime;
            }
            return new EmptyResponse();
        }

        private static HandResponse Hand(Call c, HandRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.TaskId.ToString());
            var open = Logs(c, hw).LastOrDefault(p => p.EndTime == 0);
            if (open == null)
                throw ServerError.Refused("没有需要上交的作答");
            open.EndTime = ServerState.Now;
            open.Duration = open.EndTime - open.StartTime;
            return new HandResponse { Code = 200 };
        }

        private static TaskViewResponse TaskView(Call c, TaskViewRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.TaskId);
            var timeShow = "截止时间：" + DateTimeOffset.FromUnixTimeSeconds(hw.EndTime).ToLocalTime().ToString("yyyy-MM-dd HH:mm");
            return Results.View(c, Logs(c, hw), hw.Name, hw.Name, timeShow, Overdue(hw) && hw.MakeUp, hw.Tip);
        }

        private static WaitTaskListResponse WaitTaskList(Call c, WaitTaskListRequest q)
        {
            return new WaitTaskListResponse
            {
                // Locked homework is listed too; opening it is refused.
                taskListResponse = c.State.HomeworkOf(c.Me).Where(hw => (CanStart(c, hw) || c.State.IsLocked(c.Me, hw)) && !Logs(c, hw).Any(p => p.EndTime > 0)).Select(hw =>
                {
                    var open = Logs(c, hw).LastOrDefault(p => p.EndTime == 0);
                    var id = Guid.Parse(hw.ID);
                    return new WaitTaskItem
                    {
                        ID = id,
                        AreaID = hw.AreaID,
                        ChargeType = hw.LimitVip,
                        InvalidTime = hw.EndTime,
                        IsChargePaper = hw.LimitVip != ContentFreeType.Common,
                        PaperID = hw.ContentID,
                        Title = hw.Name,
                        Type = hw.ContentType,
                        Name = hw.Name,
                        Action = new TaskViewAction(TaskAction.MakePaper, id, open == null ? "开始" : "继续"),
                        Log = open == null ? null : new TaskLogModelItem { LogID = open.ID, EndTime = 0 }
                    };
                }).ToArray()
            };
        }

        private static TaskBookResponse TaskBook(Call c, TaskBookRequest q)
        {
            var hw = c.State.FindHomework(c.Me, q.TaskId);
            if (!hw.BookID.HasValue)
                throw ServerError.NotFound("作业的图书");
            return new TaskBookResponse { BookId = hw.BookID.Value, IsActivation = c.Me.Books.Contains(hw.BookID.Value) };
        }

        private static ActivateBooksResponse ActivateBooks(Call c, ActivateBooksRequest q)
        {
            var book = c.State.FindSubject(q.BookId);
            var ok = book.IsBook && string.Equals((q.ActivationCode ?? string.Empty).Trim(), book.ActivationCode, StringComparison.OrdinalIgnoreCase);
            if (ok && !c.Me.Books.Contains(book.ID))
                c.Me.Books.Add(book.ID);
            return new ActivateBooksResponse { bookId = book.ID.ToString(), ActivationCode = q.ActivationCode, IsActivateSuccess = ok };
        }

        /// <summary>
        /// The address of a paper's package, of a textbook word unit's package (asked for by the
        /// unit's id), or of an area's common audio. A practice paper or unit locked for the
        /// student is refused, and so is a homework paper the student has only in locked homework.
        /// </summary>
        private static DownPaperResponse DownPaper(Call c, DownPaperRequest q)
        {
            var folder = q.Type == FileType.CommonAudioPackage ? "common/" : "packages/";
            var homework = c.State.HomeworkOf(c.Me).Where(hw => hw.ContentID == q.ID).ToList();
            if (q.SubjectPaperId != Guid.Empty)
            {
                Subject subject;
                var paper = c.State.FindSubjectPaper(q.SubjectPaperId, out subject);
                StudyApi.Unlocked(c, subject, paper);
            }
            else if (homework.Count > 0 && homework.All(hw => c.State.IsLocked(c.Me, hw)))
            {
                Unlocked(c, homework[0]);
            }
            var unit = q.ContentType == PaperType.Word ? c.State.Grades.SelectMany(g => g.Materials).SelectMany(m => m.WordUnits).FirstOrDefault(u => u.ID == q.ID) : null;
            if (unit != null)
                StudyApi.CheckAccess(c, unit);
            var id = unit == null ? q.ID : unit.ContentID;
            if (c.Content.Zip(folder + id) == null)
                throw ServerError.NotFound("试卷包");
            return new DownPaperResponse { Url = c.Url("files/" + folder + id + ".zip"), AttachName = id + ".zip" };
        }
    }
}

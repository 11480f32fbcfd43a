/*
 * Fetches homework data through Expansion.Do and maps each API response into the student client's
 * view models. Every public method builds a request object, sends it and casts the returned object
 * to the expected response type. Explicit casts throw InvalidCastException on a different type but
 * let null through. List methods pass each item through ConvertToVo. ConvertToVo derives display
 * tags in GetTags and a button action in GetAction, which defers to GetActionResult for finished
 * work. Start and Continue share ConvertToLog. GetDetails, GetContent, GetContentFileInfo, Start
 * and GetMicrolecture throw ParamIsEmptyException on an empty id, while Continue and CheckRecord
 * return null or false instead.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.HomeWork;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Entities.Task;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 作业管理
    /// </summary>
    public class HomeWorkManager : SingletonClass<HomeWorkManager>, IHomeWorkManager
    {

        /// <summary>
        /// A page index below 1 is raised to 1, so 0 or -3 both fetch page 1. Items that
        /// ConvertToVo rejects are dropped, so the array can be shorter than pageSize while
        /// totalCount still reports the server's count.
        /// </summary>
        public HomeWorkVo[] GetUnfinishedList(int pageIndex,int pageSize, out int totalCount)
        {
            if (pageIndex < 1)
            {
                pageIndex = 1;
            }
            var resultList = new List<HomeWorkVo>();
            
            // The paged list and its total sit one level down, in resp.Data.Data and
            // resp.Data.TotalCount.
            var resp = Expansion.Do(new GetUnfinishedListRequest { PageNumber = pageIndex,PageSize = pageSize });
            // The out parameter must be assigned before the early return below, so it starts at 0
            // and stays 0 for a missing response or missing data.
            totalCount = 0;
            if (resp == null || resp.Data==null ||resp.Data.Data == null)
            {
                return resultList.ToArray();
            }
            totalCount = resp.Data.TotalCount;
            foreach (var item in resp.Data.Data)
            {
                var hw = this.ConvertToVo(item);
                if (hw != null)
                {
                    resultList.Add(hw);
                }
            }
            return resultList.ToArray();
        }
        /// <summary>
        /// 作业列表
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        public HomeWorkVo[] GetList(int pageIndex, int pageSize, out int total)
        {
            // Assigned first so every return path leaves total set.
            total = 0;

            if (pageIndex < 1)
            {
                pageIndex = 1;
            }

            GetListResponse resp = (GetListResponse)Expansion.Do(new GetListRequest {  PageNumber = pageIndex, PageSize = pageSize });
            // A TotalCount of 0 returns an empty array even if Data holds items.
            if (resp == null || resp.TotalCount == 0 || resp.Data == null)
            {
                return new HomeWorkVo[] { };
            }
            total = resp.TotalCount;
            var listHw = new List<HomeWorkVo>();
            foreach (var item in resp.Data)
            {
                var hw = this.ConvertToVo(item);
                if (hw != null)
                {
                    listHw.Add(hw);
                }
            }
            return listHw.ToArray();
        }

        /// <summary>
        /// Maps the detail response into HWDetailsVo. Gid falls back to Guid.Empty and both times
        /// are converted from Unix seconds. HWContent starts as an empty HWItem, with the actual
        /// content fetched separately through GetContent. Returns null if the request gives no
        /// response.
        /// </summary>
        public HWDetailsVo GetDetails(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ParamIsEmptyException();
            }

            var resp = (GetDetailsResponse)Expansion.Do(new GetDetailsRequest { id = id });
            if (resp == null)
            {
                return null;
            }
            var result = new HWDetailsVo
            {
                Id = resp.ID,
                Gid = resp.Gid.TryParse(Guid.Empty),
                CanStart = resp.CanStart,
                State = resp.State,
                HwMode = resp.HwMode,
                allowStartAgain = resp.Restart,
                Name = resp.Name,
                Content = resp.Content,
                Countdown = resp.Countdown,
                StartTime = resp.StartTime.TimeByUnixSeconds(),
                EndTime = resp.EndTime.TimeByUnixSeconds(),
                Type = resp.ContentType,
                Lock = resp.Lock,
                Image = resp.Image,
                Remark = resp.Remark,
                Tip = resp.Tip,
                ContentSource = resp.ContentSource,
                HWContent = new HWItem { }
            };
            // Translates the API view enum into the model enum. Prepare and any value not listed
            // both map to Start.
            switch (resp.View)
            {
                case ApiClient.Protocal.HomeWork.HomeworkView.Result:
                    result.View = DRAVOFEN.Student.PC.Model.HomeworkView.Result;
                    break;
                case ApiClient.Protocal.HomeWork.HomeworkView.Analysis:
                    result.View = DRAVOFEN.Student.PC.Model.HomeworkView.Analysis;
                    break;
                case ApiClient.Protocal.HomeWork.HomeworkView.Prepare:
                default:
                    result.View =  DRAVOFEN.Student.PC.Model.HomeworkView.Start;
                    break;
            }
            // With no setting in the response, the result is returned with Setting left
            // unassigned.
            var RespSetting = resp.Setting;
            if (RespSetting == null)
            {
                return result;
            }
            result.Setting = new HwSettingShow
            {
                Switch = RespSetting.Switch,
                MakeUp = RespSetting.MakeUp,
                Tip = RespSetting.Tip
            };
            // The cast keeps the numeric value of TimingType, so the API values and
            // HomeworkSettingAuth members must line up number for number.
            if (RespSetting.MultiSubmitResult != null)
            {
                result.Setting.MultiSubmitResult = new Model.HomeworkTimingResult
                {
                    TimingType = (HomeworkSettingAuth)RespSetting.MultiSubmitResult.TimingType
                };
            }
            if (RespSetting.AnalysisTypeResult != null)
            {
                result.Setting.AnalysisTypeResult = new Model.HomeworkTimingResult
                {
                    TimingType = (HomeworkSettingAuth)RespSetting.AnalysisTypeResult.TimingType
                };
            }
            return result;
        }

        /// <summary>
        /// 作业内容（题目、课文、单词、朗读）
        /// </summary>
        public HWItem GetContent(string id)
        {
            // Each section of the returned HWItem is null when the response lacks it. Item arrays
            // inside a present section are null when the source array is null, rather than empty.
            if (string.IsNullOrEmpty(id))
            {
                throw new ParamIsEmptyException();
            }

            var resp = (GetContentResponse)Expansion.Do(new GetContentRequest { id = id });
            if (resp == null)
            {
                return null;
            }
            return new HWItem
            {
                ContentId = resp.ContentID.TryParse(Guid.Empty),
                Paper = resp.Paper == null ? null : new HWItem.PaperInfo
                {
                    Score = resp.Paper.Score,
                    Items = resp.Paper.Items?.Select(p => new HWItem.QuesItem { Title = p.Title, Score = p.Score }).ToArray()
                },
                Text = resp.Text == null ? null : new HWItem.TextInfo
                {
                    Items = resp.Text.Items?.Select(p => new HWItem.TextSentence { Text = p.Text }).ToArray()
                },
                Word = resp.Word == null ? null : new HWItem.WordInfo
                {
                    Types = resp.Word.Types,
                    Group = resp.Word.Group?.Select(g => new HWItem.WordGroup
                    {
                        Items = g.Items?.Select(p => new HWItem.WordItem { ID = p.ID, Word = p.Word }).ToArray()
                    }).ToArray()
                },
                Read = resp.Read
            };
        }

        /// <summary>
        /// Only Url and Type are carried over for each file.
        /// </summary>
        public HWFileInfo[] GetContentFileInfo(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ParamIsEmptyException();
            }

            // A null response makes files null, and an empty array is returned.
            var files = ((GetContentFileInfoResponse)Expansion.Do(new GetContentFileInfoRequest { ID = id }))?.Files;
            return files?.Select(p => new HWFileInfo{ Url = p.Url, Type = p.Type }).ToArray() ?? new HWFileInfo[] { };
        }
        /// <summary>
        /// 开始任务（生成日志）
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        /// <exception cref="ParamIsEmptyException"></exception>
        public HwLog Start(string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                throw new ParamIsEmptyException();
            }

            // The homework id is sent as hwId, and a null response yields a null log through
            // ConvertToLog.
            HwLogResponse hwLog = (HwLogResponse)Expansion.Do(new StartRequest { hwId = id });
            return this.ConvertToLog(hwLog);
            
        }

        /// <summary>
        /// Unlike Start, empty arguments return null instead of throwing. taskId is sent as hwId
        /// and id as id.
        /// </summary>
        public HwLog Continue(string taskId, string id)
        {
            if (string.IsNullOrEmpty(taskId) || string.IsNullOrEmpty(id))
            {
                return null;
            }

            HwLogResponse hwLog = (HwLogResponse)Expansion.Do(new ContinueRequest { hwId = taskId, id = id });
            return this.ConvertToLog(hwLog);
        }
        /// <summary>
        /// LogId falls back to Guid.Empty and Time is converted from Unix seconds. IsSwitch is set
        /// only when Option is present and otherwise keeps its default.
        /// </summary>
        private HwLog ConvertToLog(HwLogResponse resp)
        {
            if (resp == null)
            {
                return null;
            }
            var result = new HwLog
            {
                LogId = resp.ID.TryParse(Guid.Empty),
                Time = resp.timestamp.TimeByUnixSeconds(),
            };
            if (resp.Option != null)
            {
                result.IsSwitch = resp.Option.itemSwitch;
            }
            return result;
        }
        public string GetMicrolecture(string taskId)
        {
            if (string.IsNullOrEmpty(taskId))
            {
                throw new ParamIsEmptyException();
            }
            GetMicrolectureRequest request = new GetMicrolectureRequest();
            request.ID = taskId;
            GetMicrolectureResponse resp = (GetMicrolectureResponse)Expansion.Do(request);
            // Null when there is no response.
            return resp?.Url;
        }
        public bool CheckRecord(string taskId, string id)
        {
            if (string.IsNullOrEmpty(taskId) || string.IsNullOrEmpty(id))
            {
                return false;
            }
             CheckRecordRequest request = new CheckRecordRequest();
            request.id = id;
            request.hwId = taskId;
            
            CheckRecordResponse resp = (CheckRecordResponse)Expansion.Do(request);
            // True only when the response state is 0. A null response makes resp?.state null, and
            // null == 0 is false, so the result is false.
            return resp?.state == 0;
        }

        /// <summary>
        /// Homework with a null or empty ID becomes null, which both list methods skip.
        /// </summary>
        HomeWorkVo ConvertToVo(HomeworkBase hw)
        {
            if (hw == null || string.IsNullOrEmpty(hw.ID))
            {
                return null;
            }
            return new HomeWorkVo
            {
                Id = hw.ID,
                Gid = hw.Gid.TryParse(Guid.Empty),
                StartTime = hw.StartTime.TimeByUnixSeconds(),
                EndTime = hw.EndTime.TimeByUnixSeconds(),
                Name = hw.Name,
                Content = hw.Content,
                Image = hw.Image,
                Type = hw.ContentType,
                ContentSource = hw.ContentSource,
                Lock = hw.Lock,
                Tags = this.GetTags(hw),
                Action = this.GetAction(hw)
            };
        }

        /// <summary>
        /// Tags are added in a fixed order: rejected, textbook source, checkpoint mode, then
        /// make-up. A rejected textbook item whose result is a make-up gets three tags in that
        /// order.
        /// </summary>
        HomeWorkVo.HWTag[] GetTags(HomeworkBase hw)
        {
            var listResult = new List<HomeWorkVo.HWTag>();
            if (hw.Reject)
            {
                listResult.Add(new HomeWorkVo.HWTag { Color = "#FF0000", Label = "退" });
            }
            if (hw.ContentSource == HomeworkContentSourceEnum.Textbook)
            {
                listResult.Add(new HomeWorkVo.HWTag { Color = "#96D250", Label = "书" });
            }
            if (hw.HwMode == HomeworkModeEnum.Checkpoint)
            {
                listResult.Add(new HomeWorkVo.HWTag { Color = "#dc3545", Label = "测" });
            }
            if (hw is HomeworkItem)
            {
                var temp = hw as HomeworkItem;
                // A HomeworkItem without a Result just returns the tags gathered so far. The
                // make-up tag is the last check, so nothing else is lost.
                if (temp == null || temp.Result == null)
                {
                    return listResult.ToArray();
                }
                if (temp.Result.MakeUp)
                {
                    listResult.Add(new HomeWorkVo.HWTag { Color = "#FF8C00", Label = "补" });
                }
            }

            return listResult.ToArray();
        }

        /// <summary>
        /// Decides the list button in priority order. QA content always asks for mobile completion
        /// whatever its state. The Gone state keeps the default view action. A finished
        /// HomeworkItem defers to GetActionResult. Everything else goes through the state switch.
        /// </summary>
        HomeWorkVo.HWAction GetAction(HomeworkBase hw)
        {
            HomeWorkVo.HWAction result;
            if (hw.ContentType == PaperType.QA)
            {
                result = new HomeWorkVo.HWAction
                {
                    Label = "请在手机端完成",
                    Oper = ActionEnum.MobileAnswer,
                    Style = HomeWorkVo.StyleOper.Info
                };
                return result;
            }
            
            result = new HomeWorkVo.HWAction
            {
                Label = "查看",
                Oper = ActionEnum.Info,
                Style = HomeWorkVo.StyleOper.Default,
            };
            if (hw.State == HomeworkStateEnum.Gone)
            {
                return result;
            }

            // The finished check runs before the state switch, so a finished item never gets the
            // start, make-up or redo labels.
            var temp = hw as HomeworkItem;
            if (temp != null && temp.Finished)
            {
                result = this.GetActionResult(hw.ContentType, temp.Result);
                return result;
            }
            switch (hw.State)
            {
                case HomeworkStateEnum.Waiting:
                    result.Label = "开始";
                    result.Style = HomeWorkVo.StyleOper.Primary;
                    // A rejected item that can still be started becomes a redo with danger style.
                    // Oper is reassigned to Info, which it already held from the default.
                    if (hw.CanStart && hw.Reject)
                    {
                        result.Label = "重做";
                        result.Oper = ActionEnum.Info;
                        result.Style = HomeWorkVo.StyleOper.Danger;
                    }
                    break;
                case HomeworkStateEnum.Doing:
                    // A Doing item that can no longer start shows the ended label with disabled
                    // style but keeps Oper Info, whereas Done switches Oper to Forbid.
                    result.Label = hw.CanStart ? "补做" : "已结束";
                    result.Style = hw.CanStart ? HomeWorkVo.StyleOper.Warning : HomeWorkVo.StyleOper.Disable;
                    if (hw.CanStart && hw.Reject)
                    {
                        result.Label = "重做";
                        result.Oper = ActionEnum.Info;
                        result.Style = HomeWorkVo.StyleOper.Danger;
                    }
                    break;
                case HomeworkStateEnum.Done:
                    result.Label = "已结束";
                    result.Style = HomeWorkVo.StyleOper.Disable;
                    result.Oper = ActionEnum.Forbid;
                    break;
                case HomeworkStateEnum.Gone:
                    break;
                default:
                    // Any state not listed above is treated like QA content and sent to mobile.
                    result.Oper= ActionEnum.MobileAnswer;
                    result.Label = "请在手机端完成";
                    result.Style = HomeWorkVo.StyleOper.Info;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the review action for finished work and sets only the Score text. A null result
        /// leaves Score unset.
        /// </summary>
        HomeWorkVo.HWAction GetActionResult(PaperType type, HomeworkItem.HomeworkResult hwResult)
        {
            var result = new HomeWorkVo.HWAction { Label = "查看", Oper = ActionEnum.Review, Style = HomeWorkVo.StyleOper.Default };
            if (hwResult == null)
            {
                return result;
            }
            if (!hwResult.ShowScore)
            {
                // With scores hidden, the text reads as submitted.
                result.Score = "已提交";
            }
            // This assignment overrides the previous one. For QA content that is unreviewed with
            // scores hidden, the text ends up awaiting review.
            if (type == PaperType.QA && !hwResult.Review)
            {
                result.Score = "待批阅";
            }

            // Evaluation status decides the final text, unless the submitted or
            // awaiting-review labels were set above.
            if (hwResult.ShowScore && !(type == PaperType.QA && !hwResult.Review))
            {
                result.Score = hwResult.EvalComplete ? hwResult.Score : "计分中";
            }
            return result;
        }
    }
}

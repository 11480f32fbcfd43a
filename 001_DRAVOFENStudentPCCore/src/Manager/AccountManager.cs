/*
 * Wraps the student account endpoints: each method builds one request object, calls its Do() and
 * turns the response into a plain result, usually a default such as false, null or empty when no
 * response comes back. Session state lives in SystemManager.Instance.CurrentLogin. GetUserInfo
 * replaces that object, while GetUserVip and QuitClass change fields on it, so they rely on it
 * already being set. Report is the one method that reaches into AnswerManager: it uploads a task's
 * answer.json to get an attachment token before sending the report.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Order;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class AccountManager : SingletonClass<AccountManager>
    {
        public ValidateTeacherResponse ValidateTeacher(string key)
        {
            if (string.IsNullOrEmpty(key)) throw new CustomException("请输入老师ID或手机号");
            ValidateTeacherReqeust req = new ValidateTeacherReqeust { Key = key };
            return req.Do();
        }

        /// <summary>
        /// True means the name is already taken. The server signals this with a non-empty Message,
        /// which is also passed back in msg. An empty class id or name, or no response, gives false
        /// with msg left null.
        /// </summary>
        public bool ExistsStudentName(Guid classId, string studentName, ref string msg)
        {
            msg = null;
            if (classId == Guid.Empty || string.IsNullOrEmpty(studentName)) return false;
            CheckClassStudentNameRequest req = new CheckClassStudentNameRequest { ClassID = classId, StuName = studentName };
            CommonResponse resp = req.Do();
            if(resp == null) return false;
            msg = resp.Message;
            return !string.IsNullOrEmpty(msg);
        }

        public ReviewStatus? JoinClass(Guid classID, Guid userID)
        {
            // Both ids are checked locally before the request; null is returned when the server
            // gives no data.
            if (classID == Guid.Empty) throw new CustomException("班级无效");
            if (userID == Guid.Empty) throw new CustomException("学生无效");

            JoinClassRequest req = new JoinClassRequest { ClassID = classID, UserID = userID };
            var resp = req.Do();
            if (resp == null || resp.Data == null) return null;
            return resp.Data.Status;
        }

        public bool CompleteInfo(string name, string examNo,EnumSex sex)
        {
            // Male is sent as "1" and every other value as "2". Success means a response Code of
            // "200"; no response counts as failure.
            CompleteInfoRequest req = new CompleteInfoRequest
            {
                Name = name,
                ExamNO = examNo,
                Sex = sex == EnumSex.Male ? "1" : "2"
            };
            CommonResponse resp = req.Do();
            if (resp == null) return false;
            return resp.Code.Equals("200");
        }

        public void GetUserInfo()
        {
            ApiClient.UserInfoRequest req = new ApiClient.UserInfoRequest();
            LoginResponse resp = req.Do();
            if (resp == null) return;
            // Replaces the whole session object, so fields set on the old one, such as VIP,
            // survive only if this response carries them.
            SystemManager.Instance.CurrentLogin = resp;
        }

        public void GetUserVip()
        {
            UserVipRequest req = new UserVipRequest();
            var resp = (VipItem)req.Do();
            if (resp == null) return;
            // Writes into the existing session, so CurrentLogin must already be set, for example
            // by GetUserInfo.
            SystemManager.Instance.CurrentLogin.VIP = resp;
        }

        public GetClassResponse GetClass()
        {
            GetClassRequest req = new GetClassRequest();
            return req.Do();
        }

        public bool QuitClass()
        {
            QuitClassRequest req = new QuitClassRequest();
            var resp = req.Do();
            if (resp.HasError) return false;
            SystemManager.Instance.CurrentLogin.UserClass = null;
            return true;
        }

        public FAQ[] GetFAQList()
        {
            FAQListRequest req = new FAQListRequest();
            var resp = req.Do();
            if (resp == null || resp.Data == null) return new FAQ[] { };
            // Data is untyped, so its string form is parsed again as a FAQ array. No data gives an
            // empty array, whereas GetUserOrders gives null in that case.
            return JsonConvert.DeserializeObject<FAQ[]>(resp.Data.ToString());
        }

        public OrderItem[] GetUserOrders()
        {
            OrderListRequest req = new OrderListRequest();
            var resp = req.Do();
            return resp?.Data?.Orders;
        }

        public string GetMemberPlanUrl()
        {
            GetMemberPlanAutoUrlRequest req = new GetMemberPlanAutoUrlRequest();
            CommonResponse resp = req.Do();
            if (resp == null || resp.Data == null) return string.Empty;
            return resp.Data.ToString();
        }

        public bool RecommendVip(out RecommendVipResponse resp)
        {
            RecommendVipRequest req = new RecommendVipRequest();
            resp = req.Do();
            return !string.IsNullOrEmpty(resp.Url);
        }

        public void PayOrder(Guid priceId)
        {
            PayOrderRequest req = new PayOrderRequest { ProID = priceId };
            req.Do();
        }

        public GetFeedbackTypesResponse.TypeItem[] GetFeedbackTypes()
        {
            GetFeedbackTypesRequest req = new GetFeedbackTypesRequest();
            var resp = req.Do();
            return resp.Data?.Data;
        }

        /// <summary>
        /// Nothing is sent for a null taskInfo. When there is no Content, Type is -1, ContentId is
        /// Guid.Empty, and the title and paper name are null.
        /// </summary>
        public void Report(Guid userId, TaskInfo taskInfo, long typeId, string type, string content, bool submitLog)
        {
            if(taskInfo==null) return;
            var req = new ReportRequest
            {
                TypeId = typeId,
                TypeName = type,
                Content = content,
                Device = Computer.Instance.GetOSVersion(),
                ContactWay = new ReportRequest.Contact(),
                TaskInfo = new ReportRequest.Task
                {
                    HwId = taskInfo.Id,
                    LogId = taskInfo.TaskLogID,
                    Type = taskInfo.Content?.Type != null ? (int) taskInfo.Content.Type : -1,
                    Title = taskInfo.Content?.Title,
                    Content = taskInfo.Content?.PaperName,
                    ContentId = taskInfo.Content == null ? Guid.Empty : taskInfo.Content.ID
                }
            };

            if (submitLog)
            {
                // The attached log is answer.json in the task's output folder, and it is attached
                // only when submitLog is set and the file exists.
                var logFile = string.IsNullOrEmpty(taskInfo.OutFilePath) ? string.Empty : Path.Combine(taskInfo.OutFilePath, "answer.json");
                if (!string.IsNullOrEmpty(taskInfo.OutFilePath) && File.Exists(logFile))
                {
                    var fileToken = "";
                    var fileName = Path.GetFileName(logFile);
                    // FileShare.ReadWrite allows the file to be opened while another handle may be
                    // writing it. The stream stays open through the upload inside GetAttachToken.
                    using (var stream = new FileStream(logFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        fileToken = AnswerManager.Instance.GetAttachToken(fileName, stream);
                    }

                    // An empty token (no upload ticket) sends the report without files. A failed
                    // upload throws from GetAttachToken, and then no report is sent.
                    if (!string.IsNullOrEmpty(fileToken))
                    {
                        req.Files = new[]
                        {
                            new ReportRequest.File
                            {
                               FileToken = fileToken
                            }
                        };
                    }
                }
            }

            req.Do();
        }
    }
}

// Stand-in for the API server's session, login and account service: sessions, log in and out,
// register and reset with an SMS code (no SMS can be sent: the code is printed on the server's
// console), password change, profile and VIP state, and the student's class.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;
using DRAVOFEN.Utils;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public static class AccountApi
    {
        private static readonly Random s_Random = new Random();

        public static void Register(Router r)
        {
            r.Map<CreateSessionRequest, CreateSessionResponse>(CreateSession, true);
            r.Map<LoginRequest, LoginResponse>(Login, true);
            r.Map<LogoutRequest, EmptyResponse>(Logout, true);
            r.Map<GetCodeRequest, EmptyResponse>(GetCode, true);
            r.Map<RegisterRequest, DRAVOFEN.Student.PC.Core.ApiClient.UserInfoResponse>(RegisterStudent, true);
            r.Map<ResetPwdRequest, EmptyResponse>(ResetPwd, true);
            r.Map<ModifyPwdRequest, EmptyResponse>(ModifyPwd);
            r.Map<DRAVOFEN.Student.PC.Core.ApiClient.UserInfoRequest, LoginResponse>((c, q) => Profile(c, c.Me));
            r.Map<UserVipRequest, VipItem>((c, q) => Vip(c, c.Me));
            r.Map<ValidateTeacherReqeust, ValidateTeacherResponse>(ValidateTeacher);
            r.Map<JoinClassRequest, JoinClassResponse>(JoinClass);
            r.Map<QuitClassRequest, EmptyResponse>(QuitClass);
            r.Map<GetClassRequest, GetClassResponse>(GetClass);
            r.Map<CheckClassStudentNameRequest, CommonResponse>(CheckClassStudentName);
            r.Map<CompleteInfoRequest, CommonResponse>(CompleteInfo);
        }

        private static CreateSessionResponse CreateSession(Call c, CreateSessionRequest q)
        {
            var session = new Session { ID = Guid.NewGuid().ToString("N"), Created = ServerState.Now };
            c.State.Sessions.Add(session);
            return new CreateSessionResponse
            {
                SessionID = session.ID,
                LastClientText = c.State.Version.LastClientText,
                LastClientVersion = c.State.Version.LastClientVersion,
                PushVersionIndex = c.State.Version.PushVersionIndex
            };
        }

        private static LoginResponse Login(Call c, LoginRequest q)
        {
            var name = (q.LoginName ?? string.Empty).Trim();
            var student = c.State.Students.FirstOrDefault(s => s.LoginName == name || s.Phone == name || s.AitNumber.ToString() == name);
            if (student == null || student.Password != q.LoginPwd)
                throw new ServerError(ProtocolError.账户不存在, "账号或密码错误");
            c.Session.StudentID = student.ID;
            return Profile(c, student);
        }

        private static EmptyResponse Logout(Call c, LogoutRequest q)
        {
            c.Session.StudentID = null;
            return new EmptyResponse();
        }

        private static EmptyResponse GetCode(Call c, GetCodeRequest q)
        {
            var phone = (q.Key ?? string.Empty).Trim();
            if (!Regex.IsMatch(phone, @"^1\d{10}$"))
                throw ServerError.Refused("请输入正确的手机号");
            var known = c.State.Students.Any(s => s.Phone == phone || s.LoginName == phone);
            if ((q.VerifyFor == VerifyForEnum.Register || q.VerifyFor == VerifyForEnum.Binding) && known)
                throw ServerError.Refused("该手机号已注册");
            if ((q.VerifyFor == VerifyForEnum.Reset || q.VerifyFor == VerifyForEnum.Update) && !known)
                throw new ServerError(ProtocolError.账户不存在, "该手机号未注册");
            var code = new VerifyCode { Phone = phone, For = q.VerifyFor, Code = s_Random.Next(0, 1000000).ToString("D6"), Expires = ServerState.Now + 600 };
            c.State.Codes.RemoveAll(p => p.Phone == phone && p.For == q.VerifyFor);
            c.State.Codes.Add(code);
            ApiHost.Print(string.Format("[SMS] {0} 验证码 {1}（{2}，10 分钟内有效）", phone, code.Code, q.VerifyFor));
            return new EmptyResponse();
        }

        private static void UseCode(Call c, string phone, VerifyForEnum purpose, string code)
        {
            var found = c.State.Codes.FirstOrDefault(p => p.Phone == phone && p.For == purpose && p.Code == (code ?? string.Empty).Trim() && p.Expires > ServerState.Now);
            if (found == null)
                throw ServerError.Refused("验证码错误或已过期");
            c.State.Codes.Remove(found);
        }

        private static DRAVOFEN.Student.PC.Core.ApiClient.UserInfoResponse RegisterStudent(Call c, RegisterRequest q)
        {
            var phone = (q.LoginName ?? string.Empty).Trim();
            if (!Regex.IsMatch(phone, @"^1\d{10}$"))
                throw ServerError.Refused("请输入正确的手机号");
            if (string.IsNullOrEmpty(q.Pwd))
                throw ServerError.Refused("请输入密码");
            if (c.State.Students.Any(s => s.Phone == phone || s.LoginName == phone))
                throw ServerError.Refused("该手机号已注册");
            UseCode(c, phone, VerifyForEnum.Register, q.Code);
            var student = new Student
            {
                ID = Guid.NewGuid(),
                LoginName = phone,
                Phone = phone,
                Password = q.Pwd,
                Name = string.Empty,
                AitNumber = c.State.Students.Max(s => s.AitNumber) + 1,
                Grade = Grade.Unknown,
                HeadImage = c.State.Students.First().HeadImage
            };
            c.State.Students.Add(student);
            c.Session.StudentID = student.ID;
            return JObject.FromObject(Profile(c, student)).ToObject<DRAVOFEN.Student.PC.Core.ApiClient.UserInfoResponse>();
        }

        private static EmptyResponse ResetPwd(Call c, ResetPwdRequest q)
        {
            var phone = (q.LoginName ?? string.Empty).Trim();
            var student = c.State.Students.FirstOrDefault(s => s.Phone == phone || s.LoginName == phone);
            if (student == null)
                throw new ServerError(ProtocolError.账户不存在, "该手机号未注册");
            if (string.IsNullOrEmpty(q.NewPwd))
                throw ServerError.Refused("请输入新密码");
            UseCode(c, phone, VerifyForEnum.Reset, q.Code);
            student.Password = q.NewPwd;
            return new EmptyResponse();
        }

        private static EmptyResponse ModifyPwd(Call c, ModifyPwdRequest q)
        {
            if (c.Me.Password != q.Password)
                throw ServerError.Refused("原密码错误");
            if (string.IsNullOrEmpty(q.NewPassword))
                throw ServerError.Refused("请输入新密码");
            c.Me.Password = q.NewPassword;
            return new EmptyResponse();
        }

        public static LoginResponse Profile(Call c, Student s)
        {
            Teacher teacher;
            var cls = s.ClassID.HasValue && s.ClassStatus == ReviewStatus.审核通过 ? c.State.FindClass(s.ClassID.Value, out teacher) : null;
            return new LoginResponse
            {
                ID = s.ID,
                AitNumber = s.AitNumber,
                LoginName = s.LoginName,
                Name = s.Name,
                Grade = s.Grade,
                GradeText = s.Grade == Grade.Unknown ? string.Empty : s.Grade.ToDescr(),
                StuNO = s.StuNO,
                ExamNO = s.ExamNO,
                Phone = s.Phone,
                Email = s.Email,
                HeadImage = c.Url(s.HeadImage),
                UserCity = c.State.City,
                UserArea = c.State.Area,
                UserSchool = c.State.School,
                UserClass = cls == null ? null : IDAndTitle.Create(cls.ID, cls.Name),
                AreaID = c.State.Area.ID,
                VIP = Vip(c, s),
                Sex = s.Sex
            };
        }

        /// <summary>
        /// The student's VIP state as it stands now: an expired VIP is not one.
        /// </summary>
        public static VipItem Vip(Call c, Student s)
        {
            var vip = c.State.IsVip(s);
            return new VipItem
            {
                IsVip = vip,
                VipType = vip ? s.Vip.VipType : VipType.Common,
                ExpiryDate = s.Vip.ExpiryDate,
                IsSupportRenew = vip
            };
        }

        private static ValidateTeacherResponse ValidateTeacher(Call c, ValidateTeacherReqeust q)
        {
            var key = (q.Key ?? string.Empty).Trim();
            var teacher = c.State.Teachers.FirstOrDefault(t => t.Phone == key || t.ID.ToString().Equals(key, StringComparison.OrdinalIgnoreCase));
            if (teacher == null)
                throw ServerError.Refused("未找到该老师，请检查老师ID或手机号");
            return new ValidateTeacherResponse
            {
                TeacherID = teacher.ID,
                TeacherName = teacher.Name,
                TeacherSchool = teacher.School,
                Items = teacher.Classes.Select(p => new ValidateTeacherResponse.ClassItem { ClassID = p.ID, Name = p.Name }).ToArray()
            };
        }

        private static JoinClassResponse JoinClass(Call c, JoinClassRequest q)
        {
            Teacher teacher;
            var cls = c.State.FindClass(q.ClassID, out teacher);
            if (cls == null)
                throw ServerError.NotFound("班级");
            if (q.UserID != c.Me.ID)
                throw ServerError.Refused("学生无效");
            if (c.Me.ClassID != cls.ID)
            {
                c.Me.ClassID = cls.ID;
                c.Me.ClassStatus = cls.NeedReview ? ReviewStatus.待审核 : ReviewStatus.审核通过;
            }
            return new JoinClassResponse { Status = c.Me.ClassStatus };
        }

        private static EmptyResponse QuitClass(Call c, QuitClassRequest q)
        {
            if (c.Me.ClassID == null)
                throw ServerError.Refused("尚未加入班级");
            c.Me.ClassID = null;
            c.Me.ClassStatus = ReviewStatus.取消;
            return new EmptyResponse();
        }

        private static GetClassResponse GetClass(Call c, GetClassRequest q)
        {
            Teacher teacher = null;
            var cls = c.Me.ClassID.HasValue ? c.State.FindClass(c.Me.ClassID.Value, out teacher) : null;
            // No class (never joined, or quit): an answer without a ClassID.
            if (cls == null)
                return new GetClassResponse();
            return new GetClassResponse
            {
                Name = teacher.Name,
                Phone = teacher.Phone,
                TeacherID = teacher.ID.ToString(),
                ClassName = cls.Name,
                ClassID = cls.ID,
                Status = c.Me.ClassStatus
            };
        }

        private static CommonResponse CheckClassStudentName(Call c, CheckClassStudentNameRequest q)
        {
            var taken = c.State.Students.Any(s => s.ID != c.Me.ID && s.ClassID == q.ClassID && s.Name == (q.StuName ?? string.Empty).Trim());
            return new CommonResponse { Code = "200", Message = taken ? "班级中已有同名学生，请联系老师" : string.Empty };
        }

        private static CommonResponse CompleteInfo(Call c, CompleteInfoRequest q)
        {
            if (string.IsNullOrWhiteSpace(q.Name))
                return new CommonResponse { Code = "400", Message = "请输入姓名" };
            c.Me.Name = q.Name.Trim();
            c.Me.ExamNO = q.ExamNO;
            c.Me.Sex = q.Sex == "1" ? EnumSex.Boy : q.Sex == "2" ? EnumSex.Girl : c.Me.Sex;
            return new CommonResponse { Code = "200", Message = string.Empty };
        }
    }
}

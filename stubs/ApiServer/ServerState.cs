// Stand-in for the API server's database: accounts, classes, homework, free-study catalogue,
// orders and everything the students hand in. It starts from data/seed.json and is kept in one
// JSON file in the working folder, so it survives a restart and starts again from the seed when
// that file is removed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Account;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Session;
using Newtonsoft.Json;

namespace ApiServer
{
    public class ServerState
    {
        public const string FILE_NAME = "apiserver-state.json";

        [JsonIgnore]
        public string FilePath { get; private set; }

        public VersionInfo Version { get; set; }
        public IDAndTitle City { get; set; }
        public IDAndTitle Area { get; set; }
        public IDAndTitle School { get; set; }
        public List<Teacher> Teachers { get; set; } = new List<Teacher>();
        public List<Student> Students { get; set; } = new List<Student>();
        public List<Homework> Homework { get; set; } = new List<Homework>();
        public List<Subject> Subjects { get; set; } = new List<Subject>();
        public List<Shelf> Grades { get; set; } = new List<Shelf>();
        public List<HWItem.ReadSymbol> Symbols { get; set; } = new List<HWItem.ReadSymbol>();
        public List<FAQ> Faq { get; set; } = new List<FAQ>();
        public List<GetFeedbackTypesResponse.TypeItem> FeedbackTypes { get; set; } = new List<GetFeedbackTypesResponse.TypeItem>();
        public List<Product> Products { get; set; } = new List<Product>();
        public List<Order> Orders { get; set; } = new List<Order>();

        public List<Session> Sessions { get; set; } = new List<Session>();
        public List<VerifyCode> Codes { get; set; } = new List<VerifyCode>();
        public List<TaskLog> Logs { get; set; } = new List<TaskLog>();
        public List<UploadTicket> Tickets { get; set; } = new List<UploadTicket>();
        public List<Upload> Uploads { get; set; } = new List<Upload>();
        public List<AlphaAnswer> AlphaAnswers { get; set; } = new List<AlphaAnswer>();
        public List<Feedback> Feedback { get; set; } = new List<Feedback>();
        public List<SystemLog> SystemLogs { get; set; } = new List<SystemLog>();

        /// <summary>
        /// Reads the state file of the folder, or builds the state from the seed when there is none.
        /// </summary>
        public static ServerState Load(string stateDir, string seedFile)
        {
            var path = Path.Combine(stateDir, FILE_NAME);
            ServerState state;
            if (File.Exists(path))
            {
                state = JsonConvert.DeserializeObject<ServerState>(File.ReadAllText(path));
            }
            else
            {
                state = JsonConvert.DeserializeObject<ServerState>(File.ReadAllText(seedFile));
                var now = DateTimeOffset.Now;
                // The seed gives homework times in days from today, so a fresh state always has
                // homework that is open now.
                foreach (var hw in state.Homework)
                {
                    hw.StartTime = now.AddDays(hw.StartDays).ToUnixTimeSeconds();
                    hw.EndTime = now.AddDays(hw.EndDays).ToUnixTimeSeconds();
                }
            }
            state.FilePath = path;
            return state;
        }

        public void Save()
        {
            var temp = FilePath + ".tmp";
            File.WriteAllText(temp, JsonConvert.SerializeObject(this, Formatting.Indented));
            if (File.Exists(FilePath))
                File.Delete(FilePath);
            File.Move(temp, FilePath);
        }

        /// <summary>
        /// Makes a student a VIP until the given time. Only tests call this: no request, setting or
        /// command line of the server reaches it, and payment never does.
        /// </summary>
        public void SetVipForTest(string loginName, VipType type, DateTime expiry)
        {
            var student = Students.First(p => p.LoginName == loginName);
            student.Vip = new VipItem
            {
                IsVip = true,
                VipType = type,
                ExpiryDate = new DateTimeOffset(expiry).ToUnixTimeSeconds()
            };
        }

        public static long Now
        {
            get { return DateTimeOffset.Now.ToUnixTimeSeconds(); }
        }

        public bool IsVip(Student student)
        {
            return student.Vip != null && student.Vip.IsVip && student.Vip.ExpiryDate > Now;
        }

        /// <summary>
        /// Score and pronunciation details are shown to a VIP; others get NeedVip, on which the
        /// client shows its VIP prompt.
        /// </summary>
        public ShowScore ScoreShown(Student student)
        {
            return IsVip(student) ? ShowScore.Show : ShowScore.NeedVip;
        }

        /// <summary>
        /// A VIP gets what is granted (Enable, Detail); others get VIP, on which the client shows
        /// its VIP prompt.
        /// </summary>
        public ShowResultType ResultShown(Student student, ShowResultType granted)
        {
            return IsVip(student) ? granted : ShowResultType.VIP;
        }

        public SchoolClass FindClass(Guid classId, out Teacher teacher)
        {
            teacher = Teachers.FirstOrDefault(t => t.Classes.Any(c => c.ID == classId));
            return teacher?.Classes.First(c => c.ID == classId);
        }

        public Homework FindHomework(Student student, string id)
        {
            var hw = Homework.FirstOrDefault(p => string.Equals(p.ID, id, StringComparison.OrdinalIgnoreCase));
            // Homework belongs to a class; a student sees it only while in that class.
            if (hw == null || student.ClassID != hw.ClassID || student.ClassStatus != ReviewStatus.审核通过)
                throw ServerError.NotFound("作业");
            return hw;
        }

        public IEnumerable<Homework> HomeworkOf(Student student)
        {
            if (student.ClassID == null || student.ClassStatus != ReviewStatus.审核通过)
                return Enumerable.Empty<Homework>();
            return Homework.Where(p => p.ClassID == student.ClassID).OrderByDescending(p => p.StartTime);
        }

        public TaskLog FindLog(Student student, Guid logId)
        {
            var log = Logs.FirstOrDefault(p => p.ID == logId && p.StudentID == student.ID);
            if (log == null)
                throw ServerError.NotFound("作答记录");
            return log;
        }

        public IEnumerable<TaskLog> LogsOf(Student student, Func<TaskLog, bool> filter)
        {
            return Logs.Where(p => p.StudentID == student.ID && filter(p)).OrderBy(p => p.StartTime);
        }

        /// <summary>
        /// A retried or repeated start gives back the student's open attempt while nothing has been
        /// answered in it; otherwise a new attempt is begun.
        /// </summary>
        public TaskLog StartLog(Student student, Func<TaskLog, bool> same, Func<TaskLog> create)
        {
            var open = LogsOf(student, same).LastOrDefault(p => p.EndTime == 0 && p.Answers.Count == 0);
            if (open != null)
                return open;
            var log = create();
            log.ID = Guid.NewGuid();
            log.StudentID = student.ID;
            log.StartTime = Now;
            Logs.Add(log);
            return log;
        }

        public Subject FindSubject(Guid subjectId)
        {
            var subject = Subjects.FirstOrDefault(p => p.ID == subjectId);
            if (subject == null)
                throw ServerError.NotFound("专题");
            return subject;
        }

        public SubjectPaper FindSubjectPaper(Guid subjectPaperId, out Subject subject)
        {
            subject = Subjects.FirstOrDefault(s => s.Papers.Any(p => p.ID == subjectPaperId));
            if (subject == null)
                throw ServerError.NotFound("练习");
            return subject.Papers.First(p => p.ID == subjectPaperId);
        }

        /// <summary>
        /// A book's papers are open once the student activated the book, other papers unless they
        /// are for VIPs only.
        /// </summary>
        public bool IsLocked(Student student, Subject subject, SubjectPaper paper)
        {
            if (subject.IsBook && !student.Books.Contains(subject.ID))
                return true;
            return paper.Vip && !IsVip(student);
        }

        public bool IsLocked(Student student, Homework hw)
        {
            if (hw.ContentSource == HomeworkContentSourceEnum.Book && hw.BookID.HasValue && !student.Books.Contains(hw.BookID.Value))
                return true;
            return hw.LimitVip != ContentFreeType.Common && !IsVip(student);
        }
    }

    public class VersionInfo
    {
        public string LastVersion { get; set; }
        public string LastClientTitle { get; set; }
        public string LastClientText { get; set; }
        public int LastClientVersion { get; set; }
        public string AllowMinVersion { get; set; }
        public int PushVersionIndex { get; set; }
        /// <summary>
        /// The installer of the last version, a file under data/media/.
        /// </summary>
        public string Installer { get; set; }
    }

    public class Teacher
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string School { get; set; }
        public List<SchoolClass> Classes { get; set; } = new List<SchoolClass>();
    }

    public class SchoolClass
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public bool NeedReview { get; set; }
    }

    public class Student
    {
        public Guid ID { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public int AitNumber { get; set; }
        public EnumSex Sex { get; set; }
        public Grade Grade { get; set; }
        public string StuNO { get; set; }
        public string ExamNO { get; set; }
        public string HeadImage { get; set; }
        public Guid? ClassID { get; set; }
        public ReviewStatus ClassStatus { get; set; }
        public VipItem Vip { get; set; } = new VipItem();
        public List<Guid> Books { get; set; } = new List<Guid>();
    }

    public class Homework
    {
        public string ID { get; set; }
        public Guid ClassID { get; set; }
        public string Name { get; set; }
        public PaperType ContentType { get; set; }
        public Guid ContentID { get; set; }
        public Guid AreaID { get; set; }
        public ContentFreeType LimitVip { get; set; }
        public HomeworkContentSourceEnum ContentSource { get; set; }
        public HomeworkModeEnum HwMode { get; set; }
        public Guid? BookID { get; set; }
        public int StartDays { get; set; }
        public int EndDays { get; set; }
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public bool MakeUp { get; set; }
        public bool Restart { get; set; }
        /// <summary>
        /// Whether the student may move between questions (the paper's answer card).
        /// </summary>
        public bool Switch { get; set; }
        public HomeworkSettingAuth Analysis { get; set; }
        public string Remark { get; set; }
        public string Tip { get; set; }
        public Micro Micro { get; set; }
    }

    public class Micro
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public string File { get; set; }
    }

    public class Subject
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public PaperType Type { get; set; }
        public string Picture { get; set; }
        public int Sort { get; set; }
        public int ChargeMode { get; set; }
        public bool NewFlag { get; set; }
        public bool IsBook { get; set; }
        public string ActivationCode { get; set; }
        public List<SubjectPaper> Papers { get; set; } = new List<SubjectPaper>();
        public List<Catalog> Catalogs { get; set; } = new List<Catalog>();
    }

    /// <summary>
    /// A catalogue of a subject: the papers whose Catalog is its ID, shown as one entry.
    /// </summary>
    public class Catalog
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public DRAVOFEN.Student.PC.Core.ApiClient.SubjectItemType ShowType { get; set; }
        public int Sort { get; set; }
    }

    public class SubjectPaper
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public Guid ContentID { get; set; }
        public Guid AreaID { get; set; }
        public bool Vip { get; set; }
        public int Sort { get; set; }
        public int Catalog { get; set; }
        public Micro Micro { get; set; }
    }

    /// <summary>
    /// A textbook series and its volumes (one per grade and term).
    /// </summary>
    public class Shelf
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public List<Textbook> Materials { get; set; } = new List<Textbook>();
    }

    public class Textbook
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public List<Unit> WordUnits { get; set; } = new List<Unit>();
        public List<Unit> TextUnits { get; set; } = new List<Unit>();
    }

    /// <summary>
    /// A textbook unit: its word parts are the parts of one word package (by Index), its text parts
    /// are text packages of their own.
    /// </summary>
    public class Unit
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public Guid ContentID { get; set; }
        public ContentFreeType ChargeMode { get; set; }
        public List<UnitPart> Parts { get; set; } = new List<UnitPart>();
    }

    public class UnitPart
    {
        public Guid ID { get; set; }
        public string Name { get; set; }
        public string Image { get; set; }
        public int Index { get; set; }
        public Guid ContentID { get; set; }
    }

    public class Product
    {
        public Guid ID { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal Price { get; set; }
        public decimal Discount { get; set; }
        public bool Recommend { get; set; }
    }

    public class Order
    {
        public Guid ID { get; set; }
        public Guid StudentID { get; set; }
        public Guid ProductID { get; set; }
        public string NO { get; set; }
        public long Time { get; set; }
        public string Status { get; set; }
    }

    public class Session
    {
        public string ID { get; set; }
        public Guid? StudentID { get; set; }
        public long Created { get; set; }
    }

    public class VerifyCode
    {
        public string Phone { get; set; }
        public VerifyForEnum For { get; set; }
        public string Code { get; set; }
        public long Expires { get; set; }
    }

    /// <summary>
    /// One attempt at a homework or a free-study item, with every answer handed in during it.
    /// </summary>
    public class TaskLog
    {
        public Guid ID { get; set; }
        public Guid StudentID { get; set; }
        public string HomeworkID { get; set; }
        public Guid SubjectPaperID { get; set; }
        public Guid UnitID { get; set; }
        public Guid PartID { get; set; }
        public Guid ContentID { get; set; }
        public PaperType Type { get; set; }
        public string Title { get; set; }
        public long StartTime { get; set; }
        public long EndTime { get; set; }
        public long Duration { get; set; }
        public List<AnswerRecord> Answers { get; set; } = new List<AnswerRecord>();

        /// <summary>
        /// Stores an answer; a resent answer for the same item and stage replaces the earlier one,
        /// so a retried submit never counts twice.
        /// </summary>
        public AnswerRecord Put(AnswerRecord answer)
        {
            var old = Answers.FirstOrDefault(p => p.TopicID == answer.TopicID && p.ContentType == answer.ContentType);
            if (old != null)
            {
                answer.ID = old.ID;
                Answers.Remove(old);
            }
            else if (answer.ID == Guid.Empty)
            {
                answer.ID = Guid.NewGuid();
            }
            answer.Time = ServerState.Now;
            Answers.Add(answer);
            return answer;
        }

        public long Seconds
        {
            get { return Duration > 0 ? Duration : Math.Max(0, (EndTime == 0 ? ServerState.Now : EndTime) - StartTime); }
        }
    }

    public class AnswerRecord
    {
        public Guid ID { get; set; }
        public Guid TopicID { get; set; }
        public TopicContentType ContentType { get; set; }
        public QuestionTypeV2 QuestionType { get; set; }
        public string UserAnswer { get; set; }
        public string File { get; set; }
        public double Seconds { get; set; }
        public decimal Score { get; set; }
        public decimal Total { get; set; }
        public long Time { get; set; }
    }

    public class UploadTicket
    {
        public string ID { get; set; }
        public Guid StudentID { get; set; }
        public string FileName { get; set; }
        public long Time { get; set; }
    }

    public class Upload
    {
        public string Token { get; set; }
        public string TicketID { get; set; }
        public string File { get; set; }
        public long Size { get; set; }
    }

    public class AlphaAnswer
    {
        public string ID { get; set; }
        public Guid StudentID { get; set; }
        public long SymbolID { get; set; }
        public string FileToken { get; set; }
        public double Seconds { get; set; }
        public decimal Score { get; set; }
    }

    public class Feedback
    {
        public Guid StudentID { get; set; }
        public long TypeId { get; set; }
        public string TypeName { get; set; }
        public string Content { get; set; }
        public string Device { get; set; }
        public string HwId { get; set; }
        public Guid LogId { get; set; }
        public List<string> Files { get; set; } = new List<string>();
        public long Time { get; set; }
    }

    public class SystemLog
    {
        public string AppName { get; set; }
        public string Content { get; set; }
        public int Type { get; set; }
        public long Time { get; set; }
    }
}

// Stand-in for the API server's free-study service: subjects and activated books with their
// practice papers, the textbook catalogue with its word and text units, and the start of a
// practice attempt. VIP papers and units stay closed to students who are not VIPs, a book's papers
// until the book is activated.
using System;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;

namespace ApiServer
{
    public static class StudyApi
    {
        public static void Register(Router r)
        {
            r.Map<GetAllSubjectRequest, GetAllSubjectResponse>(GetAllSubject);
            r.Map<AreaSubjectRequest, AreaSubjectResponse>(GetSubjectList);
            r.Map<ActivationBookRequest, ActivationBookResponse>(GetActivationBookList);
            r.Map<SubjectPaperRequest, SubjectPaperReponse>(GetSubjectDetail);
            r.Map<PracticeSubjectRequest, StartTaskResponse>(PracticeSubject);
            r.Map<PracticeWord, PracticeContentResponse>(StartWordPractice);
            r.Map<PracticeText, PracticeContentResponse>(StartTextPractice);
            r.Map<MaterialList, System.Collections.Generic.List<Material>>(Materials);
            r.Map<PracticeStudyWordList, WordUnitListResponse>((c, q) => Units(c, q.MaterialId, m => m.WordUnits));
            r.Map<TextUnitList, WordUnitListResponse>((c, q) => Units(c, q.MaterialId, m => m.TextUnits));
        }

        private static bool Completed(Call c, Subject subject)
        {
            return subject.Papers.All(p => c.State.LogsOf(c.Me, l => l.SubjectPaperID == p.ID && l.EndTime > 0).Any());
        }

        private static GetAllSubjectResponse GetAllSubject(Call c, GetAllSubjectRequest q)
        {
            return new GetAllSubjectResponse
            {
                Data = c.State.Subjects.Select(s => new SubjectItem
                {
                    SubjectId = s.ID,
                    Name = s.Name,
                    Desc = s.Desc,
                    Picture = c.Url(s.Picture),
                    Sort = s.Sort,
                    ChargeMode = s.ChargeMode,
                    NewFlag = s.NewFlag,
                    PaperCount = s.Papers.Count,
                    Type = (int)s.Type,
                    UserCompleteStatus = Completed(c, s)
                }).ToArray()
            };
        }

        /// <summary>
        /// The subjects of the student's area (the books come through the activation list).
        /// </summary>
        private static AreaSubjectResponse GetSubjectList(Call c, AreaSubjectRequest q)
        {
            return new AreaSubjectResponse
            {
                Type = PaperType.专项训练,
                Data = c.State.Subjects.Where(s => !s.IsBook).Select(s => new AreaSubjectItem
                {
                    SubjectId = s.ID,
                    Name = s.Name,
                    Desc = s.Desc,
                    Type = s.Type,
                    Picture = c.Url(s.Picture),
                    PaperCount = s.Papers.Count,
                    UserCompleteStatus = Completed(c, s) ? 1 : 0,
                    ChargeMode = s.ChargeMode,
                    NewFlag = s.NewFlag,
                    Sort = s.Sort
                }).ToArray()
            };
        }

        private static ActivationBookResponse GetActivationBookList(Call c, ActivationBookRequest q)
        {
            return new ActivationBookResponse
            {
                Data = c.State.Subjects.Where(s => s.IsBook && c.Me.Books.Contains(s.ID)).Select(s => new ActivationBookItem
                {
                    SubjectId = s.ID,
                    Name = s.Name,
                    Picture = c.Url(s.Picture),
                    Remark = s.Desc,
                    PaperCount = s.Papers.Count,
                    SubjectType = (int)SubjectType.BookSubject,
                    Type = (int)s.Type,
                    Sort = s.Sort
                }).ToArray()
            };
        }

        /// <summary>
        /// The papers outside any catalogue and one entry per catalogue (its papers inside), or
        /// with a catalogue id the papers of that catalogue.
        /// </summary>
        private static SubjectPaperReponse GetSubjectDetail(Call c, SubjectPaperRequest q)
        {
            var subject = c.State.FindSubject(q.subjectId);
            var catalogs = q.cataId != 0 ? new Catalog[0] : subject.Catalogs.ToArray();
            return new SubjectPaperReponse
            {
                Data = new SubjectPaperResult
                {
                    SubjectType = (int)subject.Type,
                    SubjectName = subject.Name,
                    Papers = subject.Papers.Where(p => p.Catalog == q.cataId).Select(p => PaperItem(c, subject, p))
                        .Concat(catalogs.Select(k => new SubjectPaperItem
                        {
                            IsCatalog = true,
                            ShowType = k.ShowType,
                            CatalogId = k.ID,
                            CatalogName = k.Name,
                            Sort = k.Sort,
                            Papers = subject.Papers.Where(p => p.Catalog == k.ID).Select(p => PaperItem(c, subject, p)).ToArray()
                        })).ToArray()
                }
            };
        }

        private static SubjectPaperItem PaperItem(Call c, Subject subject, SubjectPaper p)
        {
            var logs = c.State.LogsOf(c.Me, l => l.SubjectPaperID == p.ID).ToList();
            var last = logs.LastOrDefault();
            var ended = logs.Where(l => l.EndTime > 0).ToList();
            return new SubjectPaperItem
            {
                SubjectPaperId = p.ID,
                ShowPaperName = p.Name,
                PaperName = p.Name,
                MIVOTOPaperId = p.ContentID,
                AreaID = p.AreaID,
                IsChargePaper = p.Vip,
                TaskLogId = last?.ID,
                CompleteTime = ended.Count == 0 ? (DateTime?)null : DateTimeOffset.FromUnixTimeSeconds(ended.Last().EndTime).LocalDateTime,
                UserScore = ended.Count == 0 ? (decimal?)null : ended.Max(l => Results.Score(c, l)),
                Completed = ended.Count > 0,
                Locked = c.State.IsLocked(c.Me, subject, p),
                Sort = p.Sort,
                Log = last == null ? null : new TaskLogModelItem { LogID = last.ID, EndTime = last.EndTime },
                MicrolectureItem = p.Micro == null ? null : new MicrolectureItem
                {
                    ID = p.Micro.ID,
                    Title = p.Micro.Title,
                    Url = c.Url("files/media/" + p.Micro.File),
                    Picture = c.Url(subject.Picture),
                    IsPermit = !c.State.IsLocked(c.Me, subject, p)
                }
            };
        }

        private static StartTaskResponse PracticeSubject(Call c, PracticeSubjectRequest q)
        {
            Subject subject;
            var paper = c.State.FindSubjectPaper(q.SubjectPaperId, out subject);
            if (paper.ContentID != q.MIVOTOPaperId)
                throw ServerError.NotFound("试卷");
            Unlocked(c, subject, paper);
            var log = c.State.StartLog(c.Me, l => l.SubjectPaperID == paper.ID,
                () => new TaskLog { SubjectPaperID = paper.ID, ContentID = paper.ContentID, Type = subject.Type, Title = paper.Name });
            return new StartTaskResponse { TaskLogID = log.ID };
        }

        /// <summary>
        /// A locked practice paper is refused: a book not yet activated as a plain refusal, VIP-only
        /// content as VIP失效.
        /// </summary>
        public static void Unlocked(Call c, Subject subject, SubjectPaper paper)
        {
            if (c.State.IsLocked(c.Me, subject, paper))
            {
                if (subject.IsBook && !c.Me.Books.Contains(subject.ID))
                    throw ServerError.Refused("请先激活图书");
                throw new ServerError(ProtocolError.VIP失效, "该练习为会员专享，开通会员后可练习");
            }
        }

        /// <summary>
        /// A textbook unit by its id, or (for a word unit) by the id of its word package.
        /// </summary>
        public static Unit FindUnit(Call c, Guid id, bool words)
        {
            var unit = c.State.Grades.SelectMany(g => g.Materials).SelectMany(m => words ? m.WordUnits : m.TextUnits)
                .FirstOrDefault(u => u.ID == id || (words && u.ContentID == id));
            if (unit == null)
                throw ServerError.NotFound("单元");
            return unit;
        }

        public static UnitPart FindPart(Call c, Guid unitId, Guid partId)
        {
            var part = FindUnit(c, unitId, true).Parts.FirstOrDefault(p => p.ID == partId);
            if (part == null)
                throw ServerError.NotFound("单元内容");
            return part;
        }

        public static void CheckAccess(Call c, Unit unit)
        {
            if (unit.ChargeMode != ContentFreeType.Common && !c.State.IsVip(c.Me))
                throw new ServerError(ProtocolError.VIP失效, "该单元为会员专享，开通会员后可练习");
        }

        private static PracticeContentResponse StartWordPractice(Call c, PracticeWord q)
        {
            var unit = FindUnit(c, q.UnitID, true);
            var part = FindPart(c, unit.ID, q.PartID);
            CheckAccess(c, unit);
            var log = c.State.StartLog(c.Me, l => l.UnitID == unit.ID && l.PartID == part.ID,
                () => new TaskLog { UnitID = unit.ID, PartID = part.ID, ContentID = unit.ContentID, Type = PaperType.Word, Title = unit.Title + " " + part.Name });
            return new PracticeContentResponse { TaskLogID = log.ID, ModelType = TaskModelType.General };
        }

        /// <summary>
        /// A text practice, by the text's id in its unit or by its package's id.
        /// </summary>
        private static PracticeContentResponse StartTextPractice(Call c, PracticeText q)
        {
            var unit = c.State.Grades.SelectMany(g => g.Materials).SelectMany(m => m.TextUnits).FirstOrDefault(u => u.Parts.Any(p => p.ID == q.ID || p.ContentID == q.ID));
            if (unit == null)
                throw ServerError.NotFound("课文");
            var part = unit.Parts.First(p => p.ID == q.ID || p.ContentID == q.ID);
            CheckAccess(c, unit);
            var log = c.State.StartLog(c.Me, l => l.UnitID == unit.ID && l.PartID == part.ID,
                () => new TaskLog { UnitID = unit.ID, PartID = part.ID, ContentID = part.ContentID, Type = PaperType.Text, Title = part.Name });
            return new PracticeContentResponse { TaskLogID = log.ID, ModelType = TaskModelType.General };
        }

        private static System.Collections.Generic.List<Material> Materials(Call c, MaterialList q)
        {
            return c.State.Grades.Select(g => new Material
            {
                ID = g.ID,
                Title = g.Title,
                Materials = g.Materials.Select(m => new MaterialItem { ID = m.ID, Title = m.Title }).ToArray()
            }).ToList();
        }

        private static WordUnitListResponse Units(Call c, Guid materialId, Func<Textbook, System.Collections.Generic.List<Unit>> units)
        {
            var material = c.State.Grades.SelectMany(g => g.Materials).FirstOrDefault(m => m.ID == materialId);
            if (material == null)
                throw ServerError.NotFound("教材");
            var vip = c.State.IsVip(c.Me);
            return new WordUnitListResponse
            {
                Items = units(material).Select(u => new WordUnitItem
                {
                    ID = u.ID,
                    Title = u.Title,
                    Permission = new Permission { ChargeMode = u.ChargeMode, AllowAccess = u.ChargeMode == ContentFreeType.Common || vip },
                    Parts = u.Parts.Select(p => new WordPartItem
                    {
                        ID = p.ID,
                        Name = p.Name,
                        Image = c.Url(p.Image),
                        Total = p.ContentID != Guid.Empty ? c.Content.Text(p.ContentID).TopicInfoList.Count : c.Content.Word(u.ContentID).Parts[p.Index].Words.Count
                    }).ToArray()
                }).ToList()
            };
        }
    }
}

/*
 * Turns practice-related API calls into display entities. Each public method builds one request,
 * sends it through Expansion.Do and maps the response onto subject, paper or unit entities,
 * usually ordered by Sort from highest to lowest. GetSubjects and GetAllStudy list subjects,
 * GetSubjectPapers lists the papers of one subject, and StartPractiseSubject takes a chosen
 * paper's ids and returns a task log id. No cached data is read between calls: GetMaterialList
 * returns a fresh list and does not write it to Materials.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class PracticeManager : SingletonClass<PracticeManager>
    {

        /// <summary>
        /// Area subjects are added first, then activated-book subjects of type Man. Each group is
        /// filtered to PaperCount &gt; 0 and sorted on its own, so the whole list is not globally
        /// sorted. For example, area Sorts 5 and 3 and a book Sort of 9 give the order 5, 3, 9. If
        /// a request yields nothing, its group is left out, and the result is then empty rather
        /// than null.
        /// </summary>
        public List<SubjectDisplayEntity> GetSubjects()
        {
            List<SubjectDisplayEntity> list = new List<SubjectDisplayEntity>();

            AreaSubjectRequest req = new AreaSubjectRequest();
            var resp1 = Expansion.Do(req);
            if (resp1 != null && !resp1.HasError)
            {
                // The ?? gives AddRange an empty list when the envelope or its inner Data is null.
                // PaperType comes from the envelope's Type, so every area subject gets the same
                // value.
                list.AddRange(resp1.Data?.Data?.Where(p => p.PaperCount > 0).OrderByDescending(p => p.Sort).Select(p => new SubjectDisplayEntity
                {
                    ChargeMode = p.ChargeMode,
                    Id = p.SubjectId,
                    Name = p.Name,
                    NewFlag = p.NewFlag,
                    Picture = p.Picture,
                    Remark = p.Desc,
                    UserCompleteStatus = p.UserCompleteStatus,
                    Type = Model.SubjectType.Area,
                    PaperCount = p.PaperCount,
                    PaperType = resp1.Data.Type
                }).ToList() ?? new List<SubjectDisplayEntity>());
            }

            var resp = (ActivationBookResponse)Expansion.Do(new ActivationBookRequest());
            // When Data is null, the lifted comparison null > 0 is false, so the block is skipped
            // without a separate null check.
            if (resp != null && resp.Data?.Count() > 0)
            {
                list.AddRange(resp.Data.Where(p => p.PaperCount > 0).OrderByDescending(p => p.Sort).Select(p => new SubjectDisplayEntity
                {
                    Id = p.SubjectId,
                    Name = p.Name,
                    Picture = p.Picture,
                    Remark = p.Remark,
                    Type = Model.SubjectType.Man,
                    PaperCount = p.PaperCount
                }).ToList());
            }

            return list;
        }

        /// <summary>
        /// 教材列表（取过后保存在此）
        /// </summary>
        public List<Material> Materials { get; set; }

        /// <summary>
        /// 获取教材与年级列表
        /// </summary>
        public List<Material> GetMaterialList()
        {
            return Expansion.Do(new MaterialList());
        }

        /// <summary>
        /// 获取教材的课文单元
        /// </summary>
        public List<WordUnitItem> GetTextUnitList(Guid materialId)
        {
            // A null response gives null rather than an empty list. The word-unit method below
            // reads the same response type from a different request.
            return ((WordUnitListResponse)Expansion.Do(new TextUnitList { MaterialId = materialId }))?.Items;
        }

        /// <summary>
        /// 获取教材的单词单元
        /// </summary>
        public List<WordUnitItem> GetWordUnitList(Guid materialId)
        {
            return ((WordUnitListResponse)Expansion.Do(new PracticeStudyWordList { MaterialId = materialId }))?.Items;
        }

        /// <summary>
        /// 获取所有自主学习专题
        /// </summary>
        public SubjectDisplayEntity[] GetAllStudy()
        {
            var resp = (GetAllSubjectResponse)Expansion.Do(new GetAllSubjectRequest());
            // Unlike GetSubjects, this returns null when the response or Data is null, and it
            // keeps subjects with zero papers. The bool completion flag becomes 1 or 0 to fit the
            // int field that GetSubjects fills straight from the server.
            return resp?.Data?.OrderByDescending(p => p.Sort).Select(p => new SubjectDisplayEntity
            {
                ChargeMode = p.ChargeMode,
                Id = p.SubjectId,
                Name = p.Name,
                NewFlag = p.NewFlag,
                Picture = p.Picture,
                Remark = p.Desc,
                UserCompleteStatus = p.UserCompleteStatus ? 1 : 0,
                Type = Model.SubjectType.Area,
                PaperCount = p.PaperCount,
                PaperType = (Model.PaperType)p.Type
            }).ToArray();
        }

        /// <summary>
        /// 按ID查找专题；type 不为 0 时还须是该类型
        /// </summary>
        public SubjectEntity GetSubjectV3(Guid subjectId, int type)
        {
            var resp = (GetAllSubjectResponse)Expansion.Do(new GetAllSubjectRequest());
            // The full subject list is fetched again on every call. A type of 0 matches any type,
            // so type 0 returns the first item with this id, while type 2 only accepts an item
            // whose Type is 2.
            var item = resp?.Data?.FirstOrDefault(p => p.SubjectId == subjectId && (type == 0 || p.Type == type));
            if (item == null) return null;
            return new SubjectEntity { SubjectId = item.SubjectId, SubjectName = item.Name, SubjectPicture = item.Picture };
        }

        public SubjectPaperEntity[] GetSubjectPapers(Guid subjectId, int cataId = 0)
        {
            // An empty subject id, a null response or an empty paper list all give null, so
            // callers must check for null rather than an empty array.
            if (subjectId == Guid.Empty) return null;
            var req = new SubjectPaperRequest()
            {
                subjectId = subjectId,
                cataId = cataId
            };

            var resp = (SubjectPaperReponse)Expansion.Do(req);
            if (resp == null || resp.Data == null || resp.Data.Papers == null || resp.Data.Papers.Count() == 0)
                return null;
            // Type and SubjectName are copied from the response envelope to every paper, and the
            // papers are ordered by Sort with the highest first.
            // Papers inside a catalog are mapped the same way, also ordered by Sort.
            SubjectPaperEntity ToEntity(SubjectPaperItem p) => new SubjectPaperEntity()
                {
                    AreaID = p.AreaID,
                    Completed = p.Completed,
                    MIVOTOPaperId = p.MIVOTOPaperId,
                    Locked = p.Locked,
                    PaperName = p.PaperName,
                    ShowPaperName = p.ShowPaperName,
                    SubjectPaperId = p.SubjectPaperId,
                    TaskLogId = p.TaskLogId,
                    UserScore = p.UserScore,
                    Type = (DRAVOFEN.Student.PC.Model.PaperType)resp.Data.SubjectType,
                    SubjectName = resp.Data.SubjectName,
                    Log=p.Log,
                    MicrolectureItem = p.MicrolectureItem,
                    IsCatalog = p.IsCatalog,
                    ShowType = p.ShowType,
                    CatalogId = p.CatalogId,
                    CatalogName = p.CatalogName,
                    Papers = p.Papers?.OrderByDescending(c => c.Sort).Select(ToEntity).ToList(),
                };
            // ToEntity calls itself on each item's Papers, so catalogs nested at any depth are
            // mapped and sorted the same way. A null Papers stays null in the entity.
            return resp.Data.Papers.OrderByDescending(p => p.Sort).Select(ToEntity).ToArray();
        }

        public Guid StartPractiseSubject(Guid subPaperId, Guid paperId)
        {
            // Guid.Empty is the failure value both for missing ids and for a null response, so
            // callers can test it the same way in both cases.
            if (subPaperId == Guid.Empty || paperId == Guid.Empty) return Guid.Empty;
            var resp = (StartTaskResponse)Expansion.Do(new PracticeSubjectRequest()
            {
                SubjectPaperId = subPaperId,
                MIVOTOPaperId = paperId
            });
            if (resp == null)
                return Guid.Empty;
            return resp.TaskLogID;
        }
    }
}

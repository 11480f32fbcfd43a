/*
 * Caches practice papers per subject in a static dictionary. InitPractice gets the subject list
 * from PracticeManager, adds an empty entry for each subject not yet present, and then loads
 * papers for the first subject. InitPracticePapers returns the cached papers when there are some;
 * otherwise it fetches them and stores them under that subject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI
{
    public class PracticeHelper
    {
        /// <summary>
        /// Lookup depends on how SubjectDisplayEntity defines equality. An empty array stands for
        /// papers that are not loaded yet.
        /// </summary>
        public static Dictionary<SubjectDisplayEntity, SubjectPaperEntity[]> DataDic { get; private set; } = new Dictionary<SubjectDisplayEntity, SubjectPaperEntity[]>();

        public static void InitPractice()
        {
            List<SubjectDisplayEntity> list = SingletonClass<PracticeManager>.Instance.GetSubjects();
            if (list == null || list.Count < 1)
            {
                return;
            }
            SubjectDisplayEntity first = null;
            foreach (var item in list)
            {
                // Keeps the first subject in list order, which is the one loaded eagerly below.
                first = first == null ? item : first;
                if (!DataDic.ContainsKey(item))
                {
                    DataDic.Add(item, new SubjectPaperEntity[0]);
                }
            }
            InitPracticePapers(first);
        }

        public static SubjectPaperEntity[] InitPracticePapers(SubjectDisplayEntity entity)
        {
            if (entity == null)
            {
                return null;
            }
            // An empty cached array counts as a miss, so a subject whose fetch returned zero
            // papers is fetched again on every call.
            if (DataDic.ContainsKey(entity) && DataDic[entity].Count() > 0)
            {
                return DataDic[entity];
            }
            SubjectPaperEntity[] pEntitys = SingletonClass<PracticeManager>.Instance.GetSubjectPapers(entity.Id);
            // A null fetch leaves the cache entry unchanged and returns null to the caller.
            if (pEntitys == null)
            {
                return null;
            }
            DataDic[entity] = pEntitys;
            return pEntitys;
        }
    }
}

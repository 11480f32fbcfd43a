/*
 * Stores task papers and finds them by numeric id or by paper GUID. The GUID lookup passes its
 * value as a named parameter. The id lookup and both package updates format the id into the filter
 * text. The package updates change only the columns named in their anonymous objects, through the
 * partial-object Update, and discard the affected-row count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using DRAVOFEN.Student.PC.ORM;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class TaskPaperDao : GeneralDaoBase<TaskPaperPo, TaskPaperDao>
    {
        public IEnumerable<TaskPaperPo> GetAllPaper()
        {
            return this.GetAll();
        }

        public TaskPaperPo GetById(int id)
        {
            return this.QueryWhere(string.Format("id = '{0}'", id)).FirstOrDefault();
        }

        public TaskPaperPo GetByPaperId(Guid cid)
        {
            var param = new Dictionary<string, object>();
            // Stored and matched as the GUID's default string form: 32 hex digits separated by
            // hyphens.
            param["@paper_id"] = cid.ToString();
            return this.QueryWhere(@"`paper_id` = @paper_id", param).FirstOrDefault();
        }

        public void SavePaper(TaskPaperPo pro)
        {
            this.InsertOrUpdate( pro);
        }

        public void UpdatePackagePath(int pid, string filePath)
        {
            this.Update(new { package_path = filePath}, string.Format("id = '{0}'",pid));
        }

        public void UpdatePackageMd5(int pid, string md5, string filePath)
        {
            this.Update(new { package_path = filePath, package_md5 = md5}, string.Format("id = '{0}'", pid));
        }
    }
}

/*
 * Looks up and saves task content rows keyed by content_id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class TaskContentDao : GeneralDaoBase<TaskContentPo, TaskContentDao>
    {
        public TaskContentPo GetByContentId(Guid cid)
        {
            var dic = new Dictionary<string, object>();
            // The Guid is bound as lowercase hyphenated text, so only a column value in that same
            // text form will match.
            dic["@content_id"] = cid.ToString();
            return this.QueryWhere("`content_id` = @content_id", dic).FirstOrDefault();
        }

        public void SavePaper(TaskContentPo pro)
        {
            // An unset CreateTime (DateTime.MinValue) gets the current time before the
            // insert-or-update.
            if (pro.CreateTime == DateTime.MinValue) pro.CreateTime = DateTime.Now;
            this.InsertOrUpdate(new[] { pro });
        }
    }
}

/*
 * Stores the timed segments of a duration log, with one row per segment keyed to its owner through
 * owner_id. An owner's rows are ordered by Id, so the newest segment is the last one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class HwDurationDao : GeneralDaoBase<HwDurationPo, HwDurationDao>
    {
        /// <summary>
        /// Start and End both begin at time, so a new segment has zero length until it is updated.
        /// The method then re-reads the table and returns the owner's highest-Id row rather than
        /// po.
        /// </summary>
        public HwDurationPo AddDuration(Int64 parentId,DateTime time)
        {
            HwDurationPo po = new HwDurationPo()
            {
                OwnerId= parentId,
                Start = time,
                End = time
            };
            Insert(new[] { po });
            return GetLastByLogId(parentId);
        }

        public void Update(HwDurationPo po)
        {
            Update(po, String.Format(@"id={0}", po.Id));
        }

        public void UpdateDuration(HwDurationPo po, DateTime endTime)
        {
            if (po == null) return;
            po.End = endTime;
            Update(po);
        }

        public HwDurationPo GetById(Int64 id)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@id", id }
            };
            var datas = QueryWhere("`id` = @id", dic);
            return datas.FirstOrDefault();
        }
        public HwDurationPo GetLastByLogId(Int64 pid)
        {
            // Example: if an owner has rows with Ids 3 and 9, GetByLogId returns [3, 9] and this
            // returns 9; with no rows it returns null.
            return GetByLogId(pid).LastOrDefault();
        }

        public HwDurationPo[] GetByLogId(Int64 parentId)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@parentId", parentId }
            };
            var datas = QueryWhere("`owner_id` = @parentId", dic);
            return datas.OrderBy(p => p.Id).ToArray();
        }
    }
}

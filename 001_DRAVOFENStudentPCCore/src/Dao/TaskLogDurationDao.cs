/*
 * Tracks the time spent on a task log across sessions. Each log Guid has one HwDurationLogPo row
 * holding the total duration and the server start and end times. Every Start call also adds a
 * segment row through HwDurationDao, owned by that log row's numeric Id. End writes the final
 * duration, stamps the local end time and closes the newest segment, so a segment exists to close
 * only if Start ran first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DRAVOFEN.Student.PC.Model.Po;

namespace DRAVOFEN.Student.PC.Core.Dao
{
    public class TaskLogDurationDao : GeneralDaoBase<HwDurationLogPo, TaskLogDurationDao>
    {
        /// <summary>
        /// Example: two Start calls with the same logId create one log row and two segments, and
        /// durationId returns the second segment's Id.
        /// </summary>
        public HwDurationLogPo Start(Guid logId, DateTime serverTime, out Int64 durationId)
        {
            HwDurationLogPo po = GetLog(logId);
            if (po == null)
            {
                po = new HwDurationLogPo()
                {
                    LogId = logId,
                    ServerStartTime = serverTime,
                    ServerEndTime = serverTime,
                    StartTime = DateTime.Now
                };
                Insert(new[] { po });
                // Re-read from the table so that po.Id is the stored row's Id, which the new
                // segment row uses as its owner.
                po = GetLog(logId);
            }

            var ditem = HwDurationDao.Instance.AddDuration(po.Id, serverTime);
            durationId = ditem.Id;
            return po;
        }

        public HwDurationLogPo UpdateDuration(HwDurationLogPo po, int duration, DateTime endTime)
        {
            if (po == null) return null;
            po.Duration = duration;
            po.ServerEndTime = endTime;
            Save(po);
            return po;
        }

        public HwDurationLogPo UpdateDuration(Int64 id, int duration, DateTime endTime,bool isEnd=false)
        {
            HwDurationLogPo po = GetById(id);
            if (po == null) return null;
            po.Duration = duration;
            po.ServerEndTime = endTime;
            // Only the ending path stamps the local EndTime; the other overload leaves it
            // unchanged.
            if (isEnd)
                po.EndTime = DateTime.Now;
            Save(po);
            return po;
        }

        void Save(HwDurationLogPo po)
        {
            this.Update(po, String.Format(@" id ={0}", po.Id));
        }

        public HwDurationLogPo End(Guid logId, int duration, DateTime endTime)
        {
            if (logId == Guid.Empty) return null;
            HwDurationLogPo po = GetLog(logId);
            if (po == null) return null;
            // Goes through the id overload with isEnd set to true, which reloads the row before
            // writing it.
            po = UpdateDuration(po.Id, duration, endTime,true);

            // 更新最后一轮的结束时间
            HwDurationPo lastItem = HwDurationDao.Instance.GetLastByLogId(po.Id);
            if (lastItem != null)
            {
                lastItem.End = endTime;
                HwDurationDao.Instance.Update(lastItem);
            }
            return po;
        }

        public HwDurationLogPo GetLog(Guid logId)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@logId", logId.ToString() }
            };
            var datas = QueryWhere("`log_id` = @logId", dic);
            return datas.FirstOrDefault();
        }

        public HwDurationLogPo GetById(Int64 id)
        {
            var dic = new Dictionary<string, object>()
            {
                { "@id", id }
            };
            var datas = QueryWhere("`id` = @id", dic);
            return datas.FirstOrDefault();
        }
    }
}

/*
 * Times a task log with three System.Threading.Timer callbacks that run on pool threads. One adds
 * a second to Duration every second, starting at once. One moves DurationTime forward a second
 * each second after the first. The third saves both values to TaskLogDurationDao and HwDurationDao
 * every updateDuration seconds. Start resumes from the duration already stored for the log, and
 * End stops the timers, writes the final values and returns them as a LogCollect. Pause and Resume
 * touch only the duration timer, so DurationTime keeps advancing while paused.
 */
using System;
using System.Threading;
using DRAVOFEN.Student.PC.Core.Dao;
using DRAVOFEN.Student.PC.Model.Po;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class TaskDurationManager : SingletonClass<TaskDurationManager>
    {
        /// <summary>
        /// Seconds between saves; 5 gives a save every 5000 ms.
        /// </summary>
        private readonly int updateDuration = 5;
        public int Duration { get; private set; }
        public DateTime DurationTime { get; private set; } = DateTime.Now;
        private int millSecond = 1 * 1000;

        private Timer durationTimer;//计时
        private Timer timeTimer;//时间
        private Timer timer;//定时更新

        public void Start(Guid logId, DateTime start)
        {
            if (logId == Guid.Empty) return;
            this.DurationTime = start;
            long hwLogDurationId;
            var log = TaskLogDurationDao.Instance.Start(logId, start, out hwLogDurationId);
            var logDuration = HwDurationDao.Instance.GetById(hwLogDurationId);
            // Counting continues from the stored total: a stored 120 becomes 121 at the first
            // tick, which fires immediately.
            this.Duration = log.Duration;

            //自增计时
            durationTimer = new Timer(o =>
            {
                this.Duration += 1;
            }, null, 0, millSecond);

            //开始时间
            timeTimer = new Timer(o =>
            {
                this.DurationTime = this.DurationTime.AddSeconds(1);
            }, null, millSecond, millSecond);

            //定时更新，减少IO压力
            var updateIntervalMs = updateDuration * 1000;
            timer = new Timer(o =>
            {
                TaskLogDurationDao.Instance.UpdateDuration(log, Duration, DurationTime);
                HwDurationDao.Instance.UpdateDuration(logDuration, DurationTime);
            }, null, updateIntervalMs, updateIntervalMs);
        }

        public LogCollect End(Guid logId)
        {
            // Timers are stopped before the final write so that no new periodic save follows it. A
            // null result from the DAO gives null.
            Stop();
            var log = TaskLogDurationDao.Instance.End(logId, Duration, DurationTime);
            if (log == null) return null;
            return new LogCollect()
            {
                LogId = logId,
                Duration = log.Duration,
                EndTime = log.EndTime
            };
        }

        public void Pause()
        {
            if (durationTimer == null) return;
            durationTimer.Change(-1, -1);
        }
        public void Resume()
        {
            if (durationTimer == null) return;
            // Ticks restart after one second, not immediately as in Start.
            durationTimer.Change(millSecond, millSecond);
        }

        public void Stop()
        {
            durationTimer?.Dispose();
            timer?.Dispose();
            timeTimer?.Dispose();
            // Clearing the fields makes later Pause and Resume calls no-ops.
            durationTimer = null;
            timer = null;
            timeTimer = null;
        }
    }

    public class LogCollect
    {
        public Guid LogId { get; set; }
        public long Duration { get; set; }
        public DateTime EndTime { get; set; }
    }

    public class TaskLogItem
    {
        /// <summary>
        /// 任务日志ID
        /// </summary>
        public Guid LogId { get; set; }
        /// <summary>
        /// 是否可以开始
        /// </summary>
        public bool CanStart { get; set; }
        /// <summary>
        /// 是否可以继续
        /// </summary>
        public bool CanContinue { get; set; }
        /// <summary>
        /// 做题开始时间
        /// </summary>
        public DateTime Time { get; set; }
        /// <summary>
        /// 做题结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
    }
}

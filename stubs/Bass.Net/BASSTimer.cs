// Stands in for Bass.Net's BASSTimer: raises Tick on a thread-pool thread every interval while
// started. A tick is scheduled only after the previous one has returned, so ticks never overlap.
using System;
using System.Threading;

namespace Un4seen.Bass
{
    public class BASSTimer
    {
        private readonly int m_Interval;
        private readonly Timer m_Timer;
        private volatile bool m_Enabled;

        public BASSTimer(int interval)
        {
            m_Interval = interval;
            m_Timer = new Timer(OnTimer);
        }

        public event EventHandler Tick;

        public void Start()
        {
            m_Enabled = true;
            m_Timer.Change(m_Interval, Timeout.Infinite);
        }

        public void Stop()
        {
            m_Enabled = false;
            m_Timer.Change(Timeout.Infinite, Timeout.Infinite);
        }

        private void OnTimer(object state)
        {
            if (!m_Enabled)
                return;
            Tick?.Invoke(this, EventArgs.Empty);
            if (m_Enabled)
                m_Timer.Change(m_Interval, Timeout.Infinite);
        }
    }
}

// Stands in for a microphone where Windows' sound capture (winmm, which NAudio's WaveInEvent
// uses) is missing: an NAudio IWaveIn that records silence in real time at the asked format.
// Like WaveInEvent it raises DataAvailable every 100 ms from its own thread and, once stopped,
// RecordingStopped through the SynchronizationContext it was made on (if any).
// Compiled into DRAVOFEN.Media by its csproj.
using System;
using System.Diagnostics;
using System.Threading;
using NAudio.Wave;

namespace SilentMicrophone
{
    internal class SilentWaveIn : IWaveIn
    {
        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;
        private readonly ManualResetEvent m_StopEvent = new ManualResetEvent(false);

        public WaveFormat WaveFormat { get; set; }

        public event EventHandler<WaveInEventArgs> DataAvailable;

        public event EventHandler<StoppedEventArgs> RecordingStopped;

        public void StartRecording()
        {
            m_StopEvent.Reset();
            new Thread(Record) { IsBackground = true }.Start();
        }

        public void StopRecording()
        {
            m_StopEvent.Set();
        }

        private void Record()
        {
            var format = WaveFormat;
            var clock = Stopwatch.StartNew();
            long sent = 0;
            while (!m_StopEvent.WaitOne(100))
            {
                long due = (long)(clock.Elapsed.TotalSeconds * format.AverageBytesPerSecond);
                due -= due % format.BlockAlign;
                var buffer = new byte[due - sent];
                sent = due;
                DataAvailable?.Invoke(this, new WaveInEventArgs(buffer, buffer.Length));
            }
            if (m_Context == null)
                RaiseRecordingStopped(null);
            else
                m_Context.Post(RaiseRecordingStopped, null);
        }

        private void RaiseRecordingStopped(object state)
        {
            RecordingStopped?.Invoke(this, new StoppedEventArgs());
        }

        public void Dispose()
        {
            StopRecording();
        }
    }
}

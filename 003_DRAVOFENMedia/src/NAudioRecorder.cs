using System;
using System.IO;
using NAudio.Wave;
using SilentMicrophone;

namespace DRAVOFEN.Media
{
    /// <summary>
    /// Records the microphone as 16 kHz 16-bit mono PCM to a new WAV file in OutputFolder. The
    /// recording stops by itself after MaxSecond and then raises FinishHandler. Stop or Dispose
    /// ends it early; the file is complete when they return, and FinishHandler is not raised.
    /// </summary>
    public class NAudioRecorder : IAudioRecorder
    {
        private readonly object m_Lock = new object();
        private IWaveIn m_WaveIn;
        private WaveFileWriter m_Writer;

        public string OutputFolder { get; set; }

        public int MaxSecond { get; set; }

        public string OutputFilePath { get; private set; }

        public TimeSpan TotalTime
        {
            get { return TimeSpan.FromSeconds(MaxSecond); }
        }

        public TimeSpan CurrentTime { get; private set; }

        public bool IsRecording
        {
            get { return m_Writer != null; }
        }

        public event Action FinishHandler;

        public void Start()
        {
            Stop();
            Directory.CreateDirectory(OutputFolder);
            var format = new WaveFormat(16000, 16, 1);
            lock (m_Lock)
            {
                OutputFilePath = Path.Combine(OutputFolder, Guid.NewGuid().ToString("N") + ".wav");
                m_Writer = new WaveFileWriter(OutputFilePath, format);
                CurrentTime = TimeSpan.Zero;

                // NAudio captures through Windows' winmm; where there is none, a silent
                // microphone stands in for it.
                m_WaveIn = Environment.OSVersion.Platform == PlatformID.Win32NT ? new WaveInEvent() : (IWaveIn)new SilentWaveIn();
                m_WaveIn.WaveFormat = format;
                m_WaveIn.DataAvailable += WaveIn_DataAvailable;
                m_WaveIn.RecordingStopped += WaveIn_RecordingStopped;
                m_WaveIn.StartRecording();
            }
        }

        /// <summary>
        /// Writes no more than MaxSecond of audio; the buffer that reaches it closes the file and
        /// stops the capture.
        /// </summary>
        private void WaveIn_DataAvailable(object sender, WaveInEventArgs e)
        {
            lock (m_Lock)
            {
                if (sender != m_WaveIn || m_Writer == null)
                    return;

                long maxBytes = (long)MaxSecond * m_Writer.WaveFormat.AverageBytesPerSecond;
                m_Writer.Write(e.Buffer, 0, (int)Math.Min(e.BytesRecorded, maxBytes - m_Writer.Length));
                CurrentTime = m_Writer.TotalTime;
                if (m_Writer.Length >= maxBytes)
                {
                    CloseWriter();
                    m_WaveIn.StopRecording();
                }
            }
        }

        /// <summary>
        /// Reached only when the capture ended by itself (Stop detaches this handler first).
        /// </summary>
        private void WaveIn_RecordingStopped(object sender, StoppedEventArgs e)
        {
            lock (m_Lock)
            {
                if (sender != m_WaveIn)
                    return;
                m_WaveIn = null;
                CloseWriter();
            }
            ((IWaveIn)sender).Dispose();
            FinishHandler?.Invoke();
        }

        private void CloseWriter()
        {
            if (m_Writer != null)
            {
                m_Writer.Dispose();
                m_Writer = null;
            }
        }

        public void Stop()
        {
            IWaveIn waveIn;
            lock (m_Lock)
            {
                waveIn = m_WaveIn;
                m_WaveIn = null;
                CloseWriter();
            }
            if (waveIn == null)
                return;
            waveIn.DataAvailable -= WaveIn_DataAvailable;
            waveIn.RecordingStopped -= WaveIn_RecordingStopped;
            waveIn.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}

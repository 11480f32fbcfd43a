/*
 * Shared recorder around one NAudioRecorder created with the singleton. Start applies the output
 * folder and maximum length, then starts recording. When the recorder signals that it reached its
 * maximum, the finish is forwarded to FinishHandler subscribers once, and the forwarding hook then
 * removes itself.
 */
using System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Media
{
    public class SingletonRecorder : SingletonClass<SingletonRecorder>, IFixedTime
    {
        /// <summary>
        /// 录音器实例
        /// </summary>
        private NAudioRecorder m_Recorder;

        protected override void OnCreateSingletonInstance()
        {
            base.OnCreateSingletonInstance();

            if (m_Recorder == null)
                m_Recorder = new NAudioRecorder();
        }

        public string OutputFilePath { get { return m_Recorder?.OutputFilePath; } }

        public TimeSpan TotalTime
        {
            get { return m_Recorder?.TotalTime ?? TimeSpan.Zero; }
        }

        public TimeSpan CurrentTime
        {
            get { return m_Recorder?.CurrentTime ?? TimeSpan.Zero; }
        }

        public CurrentProgress Progress
        {
            get { return CurrentProgress.Create(TotalTime, CurrentTime); }
        }

        public bool IsRecording
        {
            get { return m_Recorder?.IsRecording ?? false; }
        }
        public event Action FinishHandler;

        public void Start(string outFolder, int answerMaxSecond)
        {
            // An empty folder keeps whatever folder the recorder already has.
            if (!string.IsNullOrEmpty(outFolder))
                m_Recorder.OutputFolder = outFolder;
            m_Recorder.MaxSecond = answerMaxSecond;

            //增加作答录音最大时长结束后事件
            // A recording stopped by hand raises no finish, so its hook is still attached.
            m_Recorder.FinishHandler -= m_Recorder_FinishHandler;
            // Subscribers are checked here, so one added after Start is not called for that
            // recording.
            if (FinishHandler != null)
                m_Recorder.FinishHandler += m_Recorder_FinishHandler;

            m_Recorder.Start();
        }

        private void m_Recorder_FinishHandler()
        {
            try
            {
                if (FinishHandler != null)
                    FinishHandler();

                // Exceptions from subscribers are swallowed. If one throws, this removal is
                // skipped and the next Start removes the hook instead.
                m_Recorder.FinishHandler -= m_Recorder_FinishHandler;
            }
            catch (Exception) { }
        }

        public void Stop()
        {
            m_Recorder?.Stop();
        }
    }
}

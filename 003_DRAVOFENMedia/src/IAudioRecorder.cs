using System;

namespace DRAVOFEN.Media
{
    /// <summary>
    /// Records to a file. FinishHandler is raised when the recording ends on its own limit.
    /// </summary>
    public interface IAudioRecorder : IDisposable
    {
        TimeSpan CurrentTime { get; }

        string OutputFilePath { get; }

        event Action FinishHandler;

        void Start();
    }
}

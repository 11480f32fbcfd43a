using System;

namespace DRAVOFEN.Utils
{
    /// <summary>
    /// Something that runs for a known time, such as a sound or a recording.
    /// </summary>
    public interface IFixedTime
    {
        TimeSpan TotalTime { get; }
        TimeSpan CurrentTime { get; }
        CurrentProgress Progress { get; }
    }

    public class CurrentProgress
    {
        public TimeSpan TotalTime { get; private set; }
        public TimeSpan CurrentTime { get; private set; }

        public static CurrentProgress Create(TimeSpan total, TimeSpan current)
        {
            return new CurrentProgress { TotalTime = total, CurrentTime = current };
        }
    }
}

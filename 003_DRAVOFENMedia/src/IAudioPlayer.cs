using System;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Media
{
    /// <summary>
    /// A sound that plays for a known time and tells when it has stopped.
    /// </summary>
    public interface IAudioPlayer : IFixedTime
    {
        event Action PlaybackStopped;

        void Play();

        void Stop();
    }
}

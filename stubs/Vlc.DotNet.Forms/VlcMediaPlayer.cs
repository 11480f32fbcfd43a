// Stand-in for Vlc.DotNet's VlcMediaPlayer (Vlc.DotNet and libvlc are not to be had). No video is
// decoded: the player keeps its media (a stream or a URI) and its Play/Pause/Stop state, with
// the audio mute and full-screen settings.
using System;
using System.IO;
using Vlc.DotNet.Core.Interops.Signatures;

namespace Vlc.DotNet.Core
{
    public sealed class VlcMediaPlayer
    {
        private object m_Media;

        public VlcMediaPlayer()
        {
            Audio = new AudioManagement();
            Video = new VideoManagement();
        }

        public AudioManagement Audio { get; private set; }

        public VideoManagement Video { get; private set; }

        public MediaStates State { get; private set; }

        public void SetMedia(Stream stream)
        {
            m_Media = stream;
            State = MediaStates.NothingSpecial;
        }

        public void SetMedia(Uri uri)
        {
            m_Media = uri;
            State = MediaStates.NothingSpecial;
        }

        /// <summary>
        /// Plays the media set; with none set nothing plays.
        /// </summary>
        public void Play()
        {
            if (m_Media != null)
                State = MediaStates.Playing;
        }

        /// <summary>
        /// Pauses a playing media and resumes a paused one, as libvlc's pause does.
        /// </summary>
        public void Pause()
        {
            if (State == MediaStates.Playing)
                State = MediaStates.Paused;
            else if (State == MediaStates.Paused)
                State = MediaStates.Playing;
        }

        public void Stop()
        {
            if (m_Media != null)
                State = MediaStates.Stopped;
        }
    }

    public sealed class AudioManagement
    {
        public bool IsMute { get; set; }
    }

    public sealed class VideoManagement
    {
        public bool FullScreen { get; set; }
    }
}

// Stand-in for Vlc.DotNet.Forms.VlcControl (Vlc.DotNet and libvlc are not to be had): a plain
// video surface, painted in its BackColor, over a VlcMediaPlayer that keeps the media and its
// Play/Pause/Stop state.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops.Signatures;

namespace Vlc.DotNet.Forms
{
    public class VlcControl : Control, ISupportInitialize
    {
        public VlcControl()
        {
            VlcMediaPlayer = new VlcMediaPlayer();
        }

        public VlcMediaPlayer VlcMediaPlayer { get; private set; }

        public VideoManagement Video
        {
            get { return VlcMediaPlayer.Video; }
        }

        public MediaStates State
        {
            get { return VlcMediaPlayer.State; }
        }

        /// <summary>
        /// The player exists from construction, so initialisation has nothing to start or finish.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void SetMedia(Stream stream)
        {
            VlcMediaPlayer.SetMedia(stream);
        }

        public void Play()
        {
            VlcMediaPlayer.Play();
        }

        public void Play(Uri uri)
        {
            VlcMediaPlayer.SetMedia(uri);
            VlcMediaPlayer.Play();
        }

        public void Pause()
        {
            VlcMediaPlayer.Pause();
        }

        public void Stop()
        {
            VlcMediaPlayer.Stop();
        }
    }
}

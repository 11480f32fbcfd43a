/*
 * Shared audio player that keeps at most one AudioPlayer alive. Every Play overload stops and
 * disposes the current one under a lock before creating the next, and Stop does the same. The
 * time, progress and state properties read the current player and fall back to zero or
 * PlayerState.None when there is none.
 */
using System;
using System.IO;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Media
{
    public class SingletonPlayer : SingletonClass<SingletonPlayer>, IFixedTime
    {
        /// <summary>
        /// This lock is static, so all locking here uses one object. ClearCurrent takes it again
        /// while Play already holds it; Monitor locks are reentrant, so this does not deadlock.
        /// </summary>
        private static readonly object m_Lock = new object();

        private string m_CurrentAudioPath = string.Empty;

        private AudioPlayer m_CurrentPlayer = null;

        protected override void OnCreateSingletonInstance()
        {
            base.OnCreateSingletonInstance();
        }

        public TimeSpan TotalTime
        {
            get { return m_CurrentPlayer?.TotalTime ?? TimeSpan.Zero; }
        }

        public TimeSpan CurrentTime
        {
            get { return m_CurrentPlayer?.CurrentTime ?? TimeSpan.Zero; }
        }

        public CurrentProgress Progress
        {
            get { return CurrentProgress.Create(TotalTime, CurrentTime); }
        }

        public PlayerState CurrentState
        {
            get { return m_CurrentPlayer?.State ?? PlayerState.None; }
        }

        private void ClearCurrent()
        {
            lock (m_Lock)
            {
                if (m_CurrentPlayer != null)
                {
                    m_CurrentPlayer.Stop();
                    m_CurrentPlayer.Dispose();
                    m_CurrentPlayer = null;
                }
            }
        }

        private void Play(AudioPlayer player, Action stopAction)
        {
            // The stop callback is attached before playback starts, so it is in place whenever the
            // stopped event is raised.
            player.PlaybackStopped += stopAction;
            player.Play();
        }

        public IAudioPlayer Play(Stream stream, AudioFormat audioFormat, Action stopAction)
        {
            m_CurrentAudioPath = string.Empty;
            lock (m_Lock)
            {
                ClearCurrent();
                m_CurrentPlayer = new AudioPlayer(stream, audioFormat);
                Play(m_CurrentPlayer, stopAction);
                return m_CurrentPlayer;
            }
        }

        public IAudioPlayer Play(string file, Action stopAction)
        {
            lock (m_Lock)
            {
                ClearCurrent();
                m_CurrentAudioPath = file;
                m_CurrentPlayer = new AudioPlayer(file);
                Play(m_CurrentPlayer, stopAction);
                return m_CurrentPlayer;
            }
        }

        public IAudioPlayer Play(FileCache fileCache, Action stopAction)
        {
            lock (m_Lock)
            {
                ClearCurrent();
                // Package audio goes through TaskAudioPlayer, which picks the format from the
                // cached file's name.
                m_CurrentPlayer = new TaskAudioPlayer(fileCache);
                Play(m_CurrentPlayer, stopAction);
                return m_CurrentPlayer;
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            lock (m_Lock)
            {
                // Disposes the player and drops the reference, so CurrentState reads None
                // afterwards; Pause instead keeps the player.
                ClearCurrent();
            }
        }

        public void Pause()
        {
            lock (m_Lock)
            {
                m_CurrentPlayer?.Pause();
            }
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~SingletonPlayer()
        {
            ClearCurrent();
        }
    }
}

/*
 * Step that plays one audio file and finishes when playback stops. OnStart gets a player from the
 * factory, subscribes to PlaybackStopped and starts playing. The handler unsubscribes, stops the
 * player and calls Finish, which ends the step and runs the callback from Start. Stop, Dispose and
 * the handler share DisposePlay. TotalTime, CurrentTime and Progress read the live player and
 * report zero before one exists.
 */
using System;
using System.IO;
using DRAVOFEN.Media;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 播放音频的步骤
    /// </summary>
    public class AudioPlayerStep : AbstractStep, Utils.IFixedTime
    {
        private IAudioPlayer m_Player;
        /// <summary>
        /// Static, so player teardown of every AudioPlayerStep is serialised on the same lock.
        /// </summary>
        private readonly static object m_Lock = new object();

        /// <summary>
        /// 播放音频失败
        /// </summary>
        public Action<AudioFailException> audioFailAction;

        /// <summary>
        /// 创建一个实例
        /// </summary>
        /// <returns></returns>
        public static AudioPlayerStep Create(string audioPath, IAudioPlayerFactory audioPlayerFactory)
        {
            // The factory may be null; OnStart then skips playback and the step stays running
            // until it is stopped.
            return new AudioPlayerStep
            {
                Title = "正在播放",
                AudioPath = audioPath,
                AudioPlayerFactory = audioPlayerFactory
            };
        }

        /// <summary>
        /// 音频路径
        /// </summary>
        public string AudioPath { get; set; }

        /// <summary>
        /// 播放的是视频文件（.mp4）
        /// </summary>
        public bool IsVideo
        {
            get { return IsVideoFile(AudioPath); }
        }

        public static bool IsVideoFile(string path)
        {
            // A null path counts as empty, so it is not a video; the comparison ignores case, so
            // ".MP4" also matches.
            return string.Equals(Path.GetExtension(path ?? string.Empty), ".mp4", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 音频播放工厂
        /// </summary>
        public IAudioPlayerFactory AudioPlayerFactory { get; set; }

        /// <summary>
        /// 总时间
        /// </summary>
        public TimeSpan TotalTime
        {
            get
            {
                return m_Player == null ? TimeSpan.Zero : m_Player.TotalTime;
            }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public TimeSpan CurrentTime
        {
            get
            {
                return m_Player == null ? TimeSpan.Zero : m_Player.CurrentTime;
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        public Utils.CurrentProgress Progress
        {
            get
            {
                // Built from the player's times; with no player both are zero.
                return Utils.CurrentProgress.Create(TotalTime, CurrentTime);
            }
        }

        protected override void OnStart()
        {
            if (AudioPlayerFactory != null)
            {
                try
                {
                    // A missing file surfaces here as AudioFailException from the factory.
                    m_Player = AudioPlayerFactory.GetAudioPlayer(AudioPath);
                    // Subscribing before Play means a stop raised during Play still reaches the
                    // handler.
                    m_Player.PlaybackStopped += player_FinishHandler;
                    m_Player.Play();
                    if (m_Player == null)
                    {
                        throw new CommonDravofenException("请与管理员联系！");
                    }
                }
                catch(AudioFailException ex)
                {
                    // With a handler set, the failure is reported and the step stays running
                    // without a player. Without one, the exception leaves Start and the step stays
                    // not running.
                    audioFailAction?.Invoke(ex);
                    if (audioFailAction == null) throw ex;
                }
            }
        }

        /// <summary>
        /// Runs on the player's PlaybackStopped event; it releases the player and then ends the
        /// step.
        /// </summary>
        private void player_FinishHandler()
        {
            DisposePlay();
            Finish();
        }

        protected override void OnStop()
        {
            DisposePlay();
        }

        private void DisposePlay()
        {
            lock (m_Lock)
            {
                if (m_Player != null)
                {
                    // Unsubscribing first means a PlaybackStopped raised by Stop does not re-enter
                    // the handler.
                    m_Player.PlaybackStopped -= player_FinishHandler;
                    m_Player.Stop();
                }
            }
        }

        public override void Dispose()
        {
            DisposePlay();
            base.Dispose();
        }
    }
}

/*
 * Plays audio through the BASS library, either from a file path or from the whole contents of a
 * .NET stream copied into a pinned byte array. A static constructor loads the native libraries
 * from an x64 or x86 folder under the application base directory and initialises the default
 * output device at 44100 Hz once per process. Each instance holds one BASS stream handle. Play
 * starts the channel and a 50 ms timer that watches for the end of playback, raises
 * PlaybackStopped and then calls Stop, which frees the stream and unpins the buffer. Position,
 * length and state are read from the channel on each access, and the BASS state is mapped to
 * PlaybackState and then to PlayerState.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using NAudio.Wave;

namespace DRAVOFEN.Media
{
    public class AudioPlayer : IAudioPlayer, DRAVOFEN.Utils.IFixedTime, IDisposable
    {
        /// <summary>
        /// BASS stream handle. Zero means creation failed, and the constructors throw in that case,
        /// so a constructed instance always holds a non-zero handle.
        /// </summary>
        int stream;
        /// <summary>
        /// Keeps the byte copy made by Init at a fixed address while BASS reads from it. It is
        /// never allocated by the file-path constructor, which is why Stop checks IsAllocated.
        /// </summary>
        GCHandle hGCFile;
        private object m_Lock = new object();

        private BASSTimer _updateTimer;
        private int _updateInterval = 50;

        /// <summary>
        /// Runs once before first use of the type. If BASS_Init fails, the exception makes every
        /// later use of AudioPlayer fail with TypeInitializationException.
        /// </summary>
        static AudioPlayer()
        {
            string dllPath = "";
            if (Un4seen.Bass.Utils.Is64Bit)
                dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x64");
            else
                dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x86");

            // 将bass.dll, bass_fx.dll的路径传进去
            Bass.LoadMe(dllPath);
            // 将bass mix的路径传进去
            BassMix.LoadMe(dllPath);
            if (!Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero))
                throw new Exception("Bass_Init error!");
        }
        /// <summary>
        /// Creates only the timer, not a stream, so a subclass must call Init afterwards. The timer
        /// stays idle until Play.
        /// </summary>
        protected AudioPlayer()
        {
            _updateTimer = new BASSTimer(_updateInterval);
            _updateTimer.Tick += new EventHandler(timerUpdate_Tick);
        }

        /// <summary>
        /// The update timer polls every 50 ms. Once the channel reports any state other than
        /// playing or paused, the timer stops first so that later ticks cannot raise the event again. Only
        /// then does it raise PlaybackStopped and call Stop.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            var state = GetState();
            if (state != BASSActive.BASS_ACTIVE_PLAYING && state != BASSActive.BASS_ACTIVE_PAUSED)
            {
                _updateTimer.Stop();
                if (PlaybackStopped != null)
                    PlaybackStopped();

                Stop();
            }
        }

        public AudioPlayer(string filePath) : this()
        {
            // Offset 0 and length 0 make BASS read the whole file.
            this.stream = Bass.BASS_StreamCreateFile(filePath, 0, 0, BASSFlag.BASS_DEFAULT);

            if (this.stream == 0)
                throw new Exception("Stream error: " + Bass.BASS_ErrorGetCode());
        }

        public AudioPlayer(Stream inputStream, AudioFormat audioFormat) : this()
        {
            this.Init(inputStream, audioFormat);
        }

        protected void Init(Stream inputStream, AudioFormat audioFormat)
        {
            if (inputStream == null)
                throw new ArgumentNullException("inputStream");

            // BASS plays this copy from memory, so the array must stay pinned until the stream is
            // freed in Stop.
            var len = inputStream.Length;
            var audioBytes = new Byte[len];
            inputStream.Read(audioBytes, 0, (int)len);
            hGCFile = GCHandle.Alloc(audioBytes, GCHandleType.Pinned);
            IntPtr audioDataPtr = hGCFile.AddrOfPinnedObject();
            //创建音频流
            stream = Bass.BASS_StreamCreateFile(audioDataPtr, 0, len, BASSFlag.BASS_DEFAULT);

            if (stream == 0)
                throw new Exception("Stream error: " + Bass.BASS_ErrorGetCode());
        }

        private void EndSync(Int32 handle, Int32 channel, Int32 data, IntPtr user)
        {
            if (PlaybackStopped != null)
                PlaybackStopped();
        }

        SYNCPROC _mySync;

        protected void Init(WaveStream waveStream)
        {
        }

        #region 控制属性

        /// <summary>
        /// BASS converts the byte length using the channel format. For example, 16-bit stereo at
        /// 44100 Hz is 176400 bytes per second, so 1,764,000 bytes gives 10 seconds.
        /// </summary>
        public TimeSpan TotalTime => TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(this.stream, Bass.BASS_ChannelGetLength(this.stream)));
        public TimeSpan CurrentTime
        {
            get
            {
                return TimeSpan.FromSeconds(Bass.BASS_ChannelBytes2Seconds(this.stream, Bass.BASS_ChannelGetPosition(this.stream)));
            }
            set
            {
                // BASS converts the seconds value to a byte position in the channel.
                Bass.BASS_ChannelSetPosition(this.stream, value.TotalSeconds);
            }
        }

        public DRAVOFEN.Utils.CurrentProgress Progress
        {
            get
            {
                return DRAVOFEN.Utils.CurrentProgress.Create(TotalTime, CurrentTime);
            }
        }


        public BASSActive GetState()
        {
            return Bass.BASS_ChannelIsActive(this.stream);
        }

        public event Action PlaybackStopped;

        /// <summary>
        /// Stalled, meaning waiting for data, counts as playing. Paused-device and any unlisted
        /// value count as stopped.
        /// </summary>
        public PlaybackState InternalState
        {
            get
            {
                switch (GetState())
                {
                    case BASSActive.BASS_ACTIVE_STOPPED: return PlaybackState.Stopped;
                    case BASSActive.BASS_ACTIVE_PLAYING: return PlaybackState.Playing;
                    case BASSActive.BASS_ACTIVE_STALLED: return PlaybackState.Playing;
                    case BASSActive.BASS_ACTIVE_PAUSED: return PlaybackState.Paused;
                    case BASSActive.BASS_ACTIVE_PAUSED_DEVICE: return PlaybackState.Stopped;
                    default:
                        return PlaybackState.Stopped;
                }
            }
        }

        /// <summary>
        /// InternalState yields only the three values handled here, so the default branch is not
        /// reached with the current mapping.
        /// </summary>
        public PlayerState State
        {
            get
            {
                var playbackState = InternalState;
                switch (playbackState)
                {
                    case PlaybackState.Stopped:
                        return PlayerState.Stopped;
                    case PlaybackState.Playing:
                        return PlayerState.Playing;
                    case PlaybackState.Paused:
                        return PlayerState.Paused;
                    default: throw new Exception("不支持枚举转换：" + InternalState.ToString());
                }
            }
        }

        #endregion

        #region 公开方法
        public void Play()
        {
            // Passing false resumes from the current position rather than restarting, so Play
            // after Pause continues where it left off.
            if (Bass.BASS_ChannelPlay(this.stream, false))
            {
                _updateTimer.Start();
            }
            else
                throw new Exception("输出设备不可用，错误信息:" + Bass.BASS_ErrorGetCode());
        }

        /// <summary>
        /// 暂停
        /// </summary>
        public void Pause()
        {
            // Both playing and stalled map to Playing, so either can be paused.
            if (this.InternalState == PlaybackState.Playing)
            {
                Bass.BASS_ChannelPause(this.stream);
            }
        }

        /// <summary>
        /// 停止当前音频播放
        /// </summary>
        public void Stop()
        {
            if (this.InternalState != PlaybackState.Stopped)
            {
                Bass.BASS_ChannelStop(this.stream);
            }
            // The handle is freed even if the channel was already stopped, so once Stop runs the
            // instance cannot play again.
            Bass.BASS_StreamFree(this.stream);
            if (hGCFile.IsAllocated)
                hGCFile.Free();
        }
        #endregion

        private void WaveOut_PlaybackStopped(object sender, StoppedEventArgs e)
        {
            if (PlaybackStopped != null)
                PlaybackStopped();
        }

        public void Dispose()
        {
            // The lock serialises concurrent Dispose calls.
            lock (this.m_Lock)
            {
                Stop();
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The _isDisposed flag ensures the stream is freed only once here. This method is also
        /// reached from the finalizer with disposing false.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                Bass.BASS_StreamFree(this.stream);
                this._isDisposed = true;
            }
        }

        private bool _isDisposed;

        ~AudioPlayer()
        {
            this.Dispose(false);
        }
    }
}

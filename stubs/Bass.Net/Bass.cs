// Stands in for Bass.Net (namespace Un4seen.Bass) and the native BASS library behind it: a
// silent sound device. A stream made from a file or from memory takes its length from the audio
// data (the WAV header, or the frames of an MP3); "playing" it runs a clock in real time, so the
// position advances and the channel turns to stopped at its end. Only the members the project
// calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using NAudio.Wave;

namespace Un4seen.Bass
{
    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0
    }

    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0
    }

    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1,
        BASS_ACTIVE_STALLED = 2,
        BASS_ACTIVE_PAUSED = 3,
        BASS_ACTIVE_PAUSED_DEVICE = 4
    }

    public enum BASSError
    {
        BASS_OK = 0,
        BASS_ERROR_FILEOPEN = 2,
        BASS_ERROR_HANDLE = 5,
        BASS_ERROR_POSITION = 7,
        BASS_ERROR_FILEFORM = 41
    }

    public delegate void SYNCPROC(int handle, int channel, int data, IntPtr user);

    public static class Utils
    {
        public static bool Is64Bit
        {
            get { return IntPtr.Size == 8; }
        }
    }

    public sealed class Bass
    {
        /// <summary>
        /// One stream: its length in bytes of decoded audio and a clock that plays it.
        /// </summary>
        private class Channel
        {
            public long Length;
            public int BytesPerSecond;
            public long StartPosition;
            public bool Paused;
            public readonly Stopwatch Clock = new Stopwatch();

            public long Position
            {
                get { return Math.Min(Length, StartPosition + (long)(Clock.Elapsed.TotalSeconds * BytesPerSecond)); }
            }
        }

        private static readonly object s_Lock = new object();
        private static readonly Dictionary<int, Channel> s_Channels = new Dictionary<int, Channel>();
        private static int s_LastHandle;

        [ThreadStatic]
        private static BASSError s_Error;

        /// <summary>
        /// Always true, and nothing is loaded from path; Bass.Net's LoadMe loads the native library
        /// from that folder and returns false when it cannot.
        /// </summary>
        public static bool LoadMe(string path)
        {
            return true;
        }

        /// <summary>
        /// Always true, with every argument ignored; real BASS fails a second call with
        /// BASS_ERROR_ALREADY and fails when the device cannot be opened.
        /// </summary>
        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            return true;
        }

        public static BASSError BASS_ErrorGetCode()
        {
            return s_Error;
        }

        /// <summary>
        /// The length argument is ignored, so the stream always runs to the end of the file; real
        /// BASS stops at offset plus length unless length is 0.
        /// </summary>
        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            Stream input;
            try
            {
                input = File.OpenRead(file);
            }
            catch (Exception)
            {
                s_Error = BASSError.BASS_ERROR_FILEOPEN;
                return 0;
            }
            using (input)
            {
                input.Position = offset;
                return CreateStream(input);
            }
        }

        public static int BASS_StreamCreateFile(IntPtr memory, long offset, long length, BASSFlag flags)
        {
            var data = new byte[length];
            Marshal.Copy(new IntPtr(memory.ToInt64() + offset), data, 0, data.Length);
            return CreateStream(new MemoryStream(data));
        }

        private static int CreateStream(Stream input)
        {
            var channel = ReadWave(input) ?? ReadMp3(input);
            if (channel == null)
            {
                s_Error = BASSError.BASS_ERROR_FILEFORM;
                return 0;
            }
            lock (s_Lock)
            {
                s_Channels[++s_LastHandle] = channel;
                s_Error = BASSError.BASS_OK;
                return s_LastHandle;
            }
        }

        private static Channel ReadWave(Stream input)
        {
            long start = input.Position;
            try
            {
                using (var reader = new WaveFileReader(input))
                    return new Channel { Length = reader.Length, BytesPerSecond = reader.WaveFormat.AverageBytesPerSecond };
            }
            catch (FormatException)
            {
                input.Position = start;
                return null;
            }
            catch (EndOfStreamException)
            {
                input.Position = start;
                return null;
            }
        }

        /// <summary>
        /// Counts the samples of every frame after an optional ID3v2 tag; the decoded length is
        /// taken as 16-bit samples, as BASS decodes by default.
        /// </summary>
        private static Channel ReadMp3(Stream input)
        {
            Id3v2Tag.ReadTag(input);
            long samples = 0;
            int sampleRate = 0, channels = 0;
            Mp3Frame frame;
            while ((frame = Mp3Frame.LoadFromStream(input, false)) != null)
            {
                samples += frame.SampleCount;
                sampleRate = frame.SampleRate;
                channels = frame.ChannelMode == ChannelMode.Mono ? 1 : 2;
            }
            if (samples == 0)
                return null;
            return new Channel { Length = samples * channels * 2, BytesPerSecond = sampleRate * channels * 2 };
        }

        private static Channel Get(int handle)
        {
            Channel channel;
            lock (s_Lock)
                s_Channels.TryGetValue(handle, out channel);
            s_Error = channel == null ? BASSError.BASS_ERROR_HANDLE : BASSError.BASS_OK;
            return channel;
        }

        public static bool BASS_StreamFree(int handle)
        {
            lock (s_Lock)
            {
                if (s_Channels.Remove(handle))
                    return true;
            }
            s_Error = BASSError.BASS_ERROR_HANDLE;
            return false;
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            var channel = Get(handle);
            return channel == null ? -1 : channel.Length;
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            var channel = Get(handle);
            if (channel == null)
                return -1;
            lock (channel)
                return channel.Position;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            var channel = Get(handle);
            return channel == null || pos < 0 ? -1 : (double)pos / channel.BytesPerSecond;
        }

        public static bool BASS_ChannelSetPosition(int handle, double seconds)
        {
            var channel = Get(handle);
            if (channel == null)
                return false;
            var position = (long)(seconds * channel.BytesPerSecond);
            if (position < 0 || position > channel.Length)
            {
                s_Error = BASSError.BASS_ERROR_POSITION;
                return false;
            }
            lock (channel)
            {
                channel.StartPosition = position;
                if (channel.Clock.IsRunning)
                    channel.Clock.Restart();
            }
            return true;
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            var channel = Get(handle);
            if (channel == null)
                return BASSActive.BASS_ACTIVE_STOPPED;
            lock (channel)
            {
                if (channel.Paused)
                    return BASSActive.BASS_ACTIVE_PAUSED;
                if (channel.Clock.IsRunning && channel.Position < channel.Length)
                    return BASSActive.BASS_ACTIVE_PLAYING;
                return BASSActive.BASS_ACTIVE_STOPPED;
            }
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            var channel = Get(handle);
            if (channel == null)
                return false;
            lock (channel)
            {
                channel.StartPosition = restart ? 0 : channel.Position;
                channel.Paused = false;
                channel.Clock.Restart();
            }
            return true;
        }

        public static bool BASS_ChannelPause(int handle)
        {
            return Halt(handle, true);
        }

        public static bool BASS_ChannelStop(int handle)
        {
            return Halt(handle, false);
        }

        /// <summary>
        /// Freezes the clock at the current position.
        /// </summary>
        private static bool Halt(int handle, bool paused)
        {
            var channel = Get(handle);
            if (channel == null)
                return false;
            lock (channel)
            {
                channel.StartPosition = channel.Position;
                channel.Clock.Reset();
                channel.Paused = paused;
            }
            return true;
        }
    }
}

/*
 * Drives the recorder and audio player with real timing. The recorder tests start a capture into a
 * fresh temp folder, then check when it stops, whether FinishHandler fires, and the format and
 * length of the WAV left at OutputFilePath. The player test writes a half-second silent WAV and
 * checks TotalTime and the PlaybackStopped event.
 */
using System;
using System.IO;
using System.Threading;
using DRAVOFEN.Media;
using NAudio.Wave;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    public class MediaTests
    {
        private static string NewFolder()
        {
            return Path.Combine(Path.GetTempPath(), "media-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>
        /// Fails the test unless the file is 16-bit mono, then returns the duration NAudio reads
        /// from the WAV.
        /// </summary>
        private static TimeSpan WavLength(string path)
        {
            using (var reader = new WaveFileReader(path))
            {
                Assert.Equal(16, reader.WaveFormat.BitsPerSample);
                Assert.Equal(1, reader.WaveFormat.Channels);
                return reader.TotalTime;
            }
        }

        [Fact]
        public void Recorder_StopsAtMaxSecond_WritesWav_AndRaisesFinishOnce()
        {
            var recorder = new NAudioRecorder { OutputFolder = NewFolder(), MaxSecond = 2 };
            int finished = 0;
            var done = new ManualResetEventSlim();
            // The handler counts with Interlocked because it may be raised on another thread. It
            // sets the event so the test can wait for it.
            recorder.FinishHandler += () => { Interlocked.Increment(ref finished); done.Set(); };

            recorder.Start();
            Assert.True(recorder.IsRecording);
            Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            // The short extra wait gives a second FinishHandler call time to arrive before the
            // count is checked.
            Thread.Sleep(300);

            Assert.Equal(1, finished);
            Assert.False(recorder.IsRecording);
            // Precision 1 rounds both values to one decimal place, so a length from 1.95 up to
            // just under 2.05 seconds passes.
            Assert.Equal(2.0, WavLength(recorder.OutputFilePath).TotalSeconds, 1);
        }

        [Fact]
        public void Recorder_StopBeforeMaxSecond_EndsEarlyWithShorterFile()
        {
            var recorder = new NAudioRecorder { OutputFolder = NewFolder(), MaxSecond = 10 };
            int finished = 0;
            recorder.FinishHandler += () => finished++;

            recorder.Start();
            Thread.Sleep(1000);
            recorder.Stop();

            var length = WavLength(recorder.OutputFilePath).TotalSeconds;
            // About one second was recorded; the wide range allows for start-up delay and timer
            // slack.
            Assert.InRange(length, 0.5, 2.0);
            Assert.False(recorder.IsRecording);
            // A count of zero sets the rule that Stop ends a recording without raising
            // FinishHandler; only reaching MaxSecond raises it.
            Assert.Equal(0, finished);
        }

        [Fact]
        public void AudioPlayer_ReportsTotalTime_AndRaisesPlaybackStoppedAtEnd()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            var format = new WaveFormat(8000, 16, 1);
            using (var writer = new WaveFileWriter(path, format))
                writer.Write(new byte[format.AverageBytesPerSecond / 2], 0, format.AverageBytesPerSecond / 2);

            var player = new AudioPlayer(path);
            var stopped = new ManualResetEventSlim();
            player.PlaybackStopped += stopped.Set;
            Assert.Equal(TimeSpan.FromSeconds(0.5), player.TotalTime);

            player.Play();
            // Not stopping within 200 ms shows playback did not end at once; the 5-second wait
            // then catches the end of the half-second file.
            Assert.False(stopped.Wait(200));
            Assert.True(stopped.Wait(TimeSpan.FromSeconds(5)));
            player.Dispose();
        }
    }
}

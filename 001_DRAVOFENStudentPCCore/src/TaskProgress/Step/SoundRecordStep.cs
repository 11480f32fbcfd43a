/*
 * Step that records the student's voice for a fixed time. OnStart gets a recorder sized to
 * Duration, starts it, and starts a 100 ms timer that counts CurrentWaitTime up. The step finishes
 * when that count reaches Duration or when the recorder raises FinishHandler, whichever comes
 * first. Both paths release the recorder and the timer. AudioPath holds the recorder's output file
 * and is refreshed when the recorder is released, so it stays readable after the step ends.
 */
using System;
using System.Threading;
using DRAVOFEN.Media;

namespace DRAVOFEN.Student.PC.Core.TaskProgress.Step
{
    /// <summary>
    /// 录音的步骤
    /// </summary>
    public class SoundRecordStep : AbstractStep, DRAVOFEN.Utils.IFixedTime
    {
        /// <summary>
        /// 录音对象
        /// </summary>
        private IAudioRecorder m_SoundRecorder;

        /// <summary>
        /// 录音计时器
        /// </summary>
        private Timer timer;

        /// <summary>
        /// 访问控制对象
        /// </summary>
        private readonly object m_Lock = new object();

        /// <summary>
        /// 创建一个实例
        /// </summary>
        /// <returns></returns>
        public static SoundRecordStep Create(int totalSeconds, IAudioRecorderFactory audioRecorderFactory)
        {
            // Duration is kept in milliseconds: a 30-second limit becomes 30000.
            return new SoundRecordStep
            {
                Title = "正在录音",
                AudioRecorderFactory = audioRecorderFactory,
                Duration = totalSeconds * 1000
            };
        }

        /// <summary>
        /// 音频存储路径
        /// </summary>
        public string AudioPath { get; private set; }

        /// <summary>
        /// 录音时显示题目视频
        /// </summary>
        public bool IsVideo { get; set; }

        /// <summary>
        /// 音频录制工厂
        /// </summary>
        public IAudioRecorderFactory AudioRecorderFactory { get; set; }

        /// <summary>
        /// 录音持续时间
        /// </summary>
        public long Duration { get; set; }

        /// <summary>
        /// 已录制的时间 
        /// </summary>
        public long CurrentWaitTime
        {
            get;
            private set;
        }

        /// <summary>
        /// 总时间
        /// </summary>
        public TimeSpan TotalTime
        {
            get
            {
                return TimeSpan.FromMilliseconds(Duration);
            }
        }

        /// <summary>
        /// 当前时间
        /// </summary>
        public TimeSpan CurrentTime
        {
            get
            {
                return m_SoundRecorder == null ? TimeSpan.Zero : m_SoundRecorder.CurrentTime;
            }
        }

        /// <summary>
        /// 进度
        /// </summary>
        public Utils.CurrentProgress Progress
        {
            get
            {
                return Utils.CurrentProgress.Create(TotalTime, CurrentTime);
            }
        }


        protected override void OnStart()
        {
            //开启录音
            m_SoundRecorder = AudioRecorderFactory.GetAudioRecorder((int)(Duration / 1000));
            // Lets the recorder end the step on its own, independently of the timer below.
            m_SoundRecorder.FinishHandler += soundRecorder_FinishHandler;
            m_SoundRecorder.Start();

            //初始化录音变量
            CurrentWaitTime = 0;
            // Captured right after Start so the output path is known while recording is in
            // progress.
            AudioPath = m_SoundRecorder.OutputFilePath;

            //录制计时器
            timer = new System.Threading.Timer(o =>
            {
                // The first tick comes at time zero and each tick adds 100. With Duration 3000 the
                // count is 2900 after 29 ticks, so the 30th tick (about 2.9 s in) sees 2900 + 100
                // >= 3000, sets the count to 3000 and finishes. With Duration 0 the first tick
                // finishes at once.
                if (CurrentWaitTime + 100 >= Duration)
                {
                    CurrentWaitTime = Duration;
                    // The recorder is released before Finish so AudioPath is refreshed from it
                    // before the finish callback runs.
                    DisposeRecorder();
                    DisposeTimer();
                    Finish();
                    return;
                }
                CurrentWaitTime += 100;
            }, null, 0, 100);
        }

        /// <summary>
        /// The timer callback and this handler can both end the step. The null checks in the
        /// release methods and the IsRuning check in Finish make whichever comes second do nothing.
        /// </summary>
        private void soundRecorder_FinishHandler()
        {
            DisposeRecorder();
            DisposeTimer();
            Finish();
        }
        protected override void OnStop()
        {
            DisposeRecorder();
            DisposeTimer();
        }

        private void DisposeTimer()
        {
            lock (m_Lock)
            {
                // Setting the field to null under the lock lets Stop, Dispose and both finish
                // paths call this without disposing twice.
                if (timer != null)
                {
                    timer.Dispose();
                    timer = null;
                }
            }
        }

        /// <summary>
        /// 销毁录音对象
        /// </summary>
        private void DisposeRecorder()
        {
            lock (m_Lock)
            {
                if (m_SoundRecorder != null)
                {
                    // The path is read once more before disposing, so AudioPath keeps the final
                    // file name after the recorder is gone.
                    AudioPath = m_SoundRecorder.OutputFilePath;
                    m_SoundRecorder.Dispose();
                    m_SoundRecorder = null;
                }
            }
        }

        public override void Dispose()
        {
            DisposeRecorder();
            DisposeTimer();
            base.Dispose();
        }
    }
}

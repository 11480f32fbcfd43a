/*
 * Shows playback or recording progress as a bar or waveform, with an elapsed/total time label.
 * Setting TotalTime or CurrentTime recalculates the display. Setting IsRecord to true starts a
 * stopwatch, a fresh sample list and a timer. On each tick the timer stores the default device's
 * peak level, stamped with the stopwatch time. The waveform panel then scales those samples so the
 * latest one reaches the current-time position. Setting IsRecord to false stops the recording
 * parts and shows the bar again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Properties;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcProgressPanel : UserControl
    {
        /// <summary>
        /// These static images are loaded once and shared by every instance.
        /// </summary>
        public static readonly Image SoundPic = Resources.声音;
        public static readonly Image RecordingPic = Resources.录音;

        /// <summary>
        /// Gives the timestamps for waveform samples. It exists only between starting and stopping
        /// recording mode.
        /// </summary>
        Stopwatch stopwatch;
        /// <summary>
        /// It stays null if its constructor throws. Ticks then add no samples.
        /// </summary>
        private Media.Recorder.DefaultDeviceMeter m_DefaultDeviceMeter;

        TimeSpan totalTime = new TimeSpan();
        public TimeSpan TotalTime
        {
            get { return totalTime; }
            set { totalTime = value; CalcProgress(); }
        }

        TimeSpan currentTime = new TimeSpan();
        public TimeSpan CurrentTime
        {
            get { return currentTime; }
            set { currentTime = value; CalcProgress(); }
        }

        public Image StatusPicture
        {
            get { return picStatus.Image; }
            set { picStatus.Image = value; }
        }

        bool isRecord;
        public bool IsRecord
        {
            get { return isRecord; }
            // Each set reruns InitRecord. Setting true again replaces the stopwatch and samples,
            // which restarts the waveform.
            set { isRecord = value; InitRecord(); }
        }

        public UcProgressPanel()
        {
            InitializeComponent();
        }

        private void InitRecord()
        {
            if (IsRecord)
            {
                stopwatch = new Stopwatch();
                stopwatch.Start();
                meterSamples = new List<MeterInfo>();
                timerMeter.Start();
                // A failed meter is ignored. The timer still runs, but only the center line is
                // drawn.
                try
                {
                    m_DefaultDeviceMeter = new Media.Recorder.DefaultDeviceMeter();
                }
                catch (Exception)
                {
                }
                dravofenPnlWaveform.Visible = true;
                dravofenProgressBar.Visible = false;
            }
            else
            {
                if (stopwatch != null)
                {
                    stopwatch.Stop();
                    stopwatch = null;
                }
                timerMeter.Stop();
                if (m_DefaultDeviceMeter != null)
                {
                    m_DefaultDeviceMeter.Dispose();
                    m_DefaultDeviceMeter = null;
                }
                dravofenPnlWaveform.Visible = false;
                dravofenProgressBar.Visible = true;
            }
        }

        /// <summary>
        /// Example: width 211, total 10000 ms and current 5000 ms give a ratio of 0.5. That makes w
        /// 105.5 and zoom 105.5/5000, about 0.0211 px per ms. A sample at 2000 ms then lands at x =
        /// 42.2.
        /// </summary>
        private void dravofenPnlWaveform_Paint(object sender, PaintEventArgs e)
        {
            double t = currentTime.TotalMilliseconds;

            float ratio;
            if (currentTime != new TimeSpan() && totalTime.TotalMilliseconds > 0)
                ratio = (float)(t / totalTime.TotalMilliseconds);
            else
                ratio = 0;
            if (ratio > 1)
                ratio = 1;

            float w = dravofenPnlWaveform.Width * ratio;

            // This also covers a zero current time, where the ratio is 0, so t is never zero when
            // it is divided by below.
            if (w <= 1)
            {
                return;
            }

            double zoom = w / t;
            int center = dravofenPnlWaveform.Height / 2;

            PointF[] list = new PointF[meterSamples.Count];
            PointF[] list2 = new PointF[meterSamples.Count];
            //绘图
            for (int i = 0; i < meterSamples.Count; i++)
            {
                // Example: height 28 gives a center of 14. A peak of 0.5 becomes 8.4. A peak of
                // 0.9 becomes 15.12, which is clamped to 13 so the shape stays inside the panel.
                float max = center * meterSamples[i].Value * 1.2f;//计算数据值
                if (max > center)
                {
                    max = center - 1;
                }
                float x = (float)(zoom * meterSamples[i].Milliseconds);
                list[i] = new PointF(x, center - max);
                list2[i] = new PointF(x, center + max);
            }

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            try
            {
                using (Pen centerPen = new Pen(System.Drawing.ColorTranslator.FromHtml("#1a9cfc")))//中央线笔刷
                {
                    using (SolidBrush brush = new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#1a9cfc")))
                    {
                        if (list.Length > 0)
                        {
                            // The upper and lower outlines form one figure, each starting and
                            // ending on the center line. Filling it gives a shape mirrored about
                            // the center.
                            GraphicsPath path = new GraphicsPath();

                            if (list.First().Y != center)
                                path.AddLine(new PointF(0, center), list.First());
                            path.AddLines(list);
                            if (list.Last().Y != center)
                                path.AddLine(list.Last(), new PointF(list.Last().X, center));

                            if (list2.First().Y != center)
                                path.AddLine(new PointF(0, center), list2.First());
                            path.AddLines(list2);
                            if (list2.Last().Y != center)
                                path.AddLine(list2.Last(), new PointF(list2.Last().X, center));

                            path.CloseAllFigures();

                            e.Graphics.FillPath(brush, path);
                        }

                        // The center line is drawn up to w even when there are no samples yet.
                        e.Graphics.DrawLine(centerPen, new PointF(0, center), new PointF(w, center));
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaced with a new list rather than cleared, both in InitRecord and in ClearStatus.
        /// </summary>
        List<MeterInfo> meterSamples = new List<MeterInfo>();

        /// <summary>
        /// Milliseconds is the stopwatch time when the sample was taken. Value is the meter's peak
        /// value at that moment.
        /// </summary>
        class MeterInfo
        {
            public long Milliseconds { get; set; }
            public float Value { get; set; }
        }

        /// <summary>
        /// The samples are dropped and the stopwatch is stopped at once. The timer stop and resets
        /// run in the action given to App.PostContext. Resetting both times through their
        /// properties sets the label to "00:00 / 00:00".
        /// </summary>
        public void ClearStatus()
        {
            meterSamples = new List<MeterInfo>();
            if (stopwatch != null)
            {
                stopwatch.Stop();
            }
            App.PostContext(new Action(() =>
            {
                this.timerMeter.Stop();
                this.CurrentTime = new TimeSpan();
                this.TotalTime = new TimeSpan();
                this.picStatus.Image = null;
            }));
        }
        private void CalcProgress()
        {
            // Example: 30 s of 120 s gives a bar value of 0.25. A current time past the total is
            // held at 1.
            if (dravofenProgressBar.Visible)
            {
                float ratio;
                if (currentTime != new TimeSpan() && totalTime.TotalMilliseconds > 0)
                    ratio = (float)(currentTime.TotalMilliseconds / totalTime.TotalMilliseconds);
                else
                    ratio = 0;
                if (ratio > 1)
                    ratio = 1;
                dravofenProgressBar.Value = ratio;
            }
            else if (dravofenPnlWaveform.Visible)
            {
                // The waveform is not given a value here; it is redrawn from the samples in its
                // Paint handler.
                dravofenPnlWaveform.Invalidate();
            }
            // The label is updated whichever view is shown.
            UpdateProgress();
        }

        public void UpdateProgress()
        {
            string text = string.Format("{0} / {1}", TimeToString(currentTime), TimeToString(TotalTime));
            lblTime.Text = text;
        }

        private string TimeToString(TimeSpan timeSpan)
        {
            // Minutes come from the whole span, so 1 h 15 min 5 s shows as "75:05" and 90 s as
            // "01:30".
            return string.Format("{0:00}:{1:00}", Math.Floor(timeSpan.TotalMinutes), timeSpan.Seconds);
        }

        private void timerMeter_Tick(object sender, EventArgs e)
        {
            if (m_DefaultDeviceMeter != null)
            {
                // No Interval is set, so the timer ticks at the Windows Forms default of 100 ms.
                AddWaveform(m_DefaultDeviceMeter.MasterPeakValue);
            }
        }

        private void AddWaveform(float peakValue)
        {
            // Needs a non-null stopwatch, which this only has while recording mode is on.
            meterSamples.Add(new MeterInfo()
            {
                Milliseconds = stopwatch.ElapsedMilliseconds,
                Value = peakValue
            });
        }
    }
}

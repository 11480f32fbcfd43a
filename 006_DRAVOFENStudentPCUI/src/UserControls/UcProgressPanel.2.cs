/*
 * Shows playback or recording progress as a status icon, either a bar or a drawn waveform, and an
 * elapsed/total time label. Setting TotalTime or CurrentTime runs CalcProgress, which moves the
 * bar or repaints the waveform panel and then rewrites the label. Setting IsRecord switches modes:
 * recording mode starts a stopwatch, timerMeter and a DefaultDeviceMeter. Each timer tick appends
 * the meter's MasterPeakValue, with its stopwatch timestamp, to pList, and the Paint handler draws
 * those samples scaled to the elapsed part of the panel. ClearStatus drops the samples and resets
 * both times to zero.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.UI;
using DRAVOFEN.Media.Recorder;
using DRAVOFEN.Student.PC.UI.Properties;
using System.Diagnostics;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcProgressPanel : UserControl
    {
        /// <summary>
        /// Shared icons that UcProgressStatus passes to StatusPicture when it chooses the player or
        /// recording style.
        /// </summary>
        public static readonly Image SoundPic = Resources.声音;
        public static readonly Image RecordingPic = Resources.录音;

        /// <summary>
        /// Created and started by InitRecord when recording begins, and set to null when recording
        /// mode is left; its elapsed milliseconds timestamp every waveform sample.
        /// </summary>
        private Stopwatch stopwatch;
        private DefaultDeviceMeter m_DefaultDeviceMeter;
        private TimeSpan totalTime = TimeSpan.Zero;
        private TimeSpan currentTime = TimeSpan.Zero;

        private bool isRecord;
        /// <summary>
        /// One peak sample: milliseconds since the stopwatch started, and the peak value read from
        /// the meter.
        /// </summary>
        private class MeterInfo
        {
            public long Milliseconds { get; set; }
            public float Value { get; set; }
        }

        /// <summary>
        /// Samples in arrival order, which the Paint handler joins in this order; replacing the
        /// list in InitRecord or ClearStatus erases the drawn waveform.
        /// </summary>
        private List<MeterInfo> pList = new List<MeterInfo>();

        public UcProgressPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 总时长
        /// </summary>
        public TimeSpan TotalTime
        {
            get { return totalTime; }
            set
            {
                totalTime = value;
                // Recomputes the bar or waveform and the label at once; a zero TotalTime makes the
                // fraction 0 in CalcProgress.
                CalcProgress();
            }
        }

        /// <summary>
        /// 当前时长
        /// </summary>
        public TimeSpan CurrentTime
        {
            get { return currentTime; }
            set
            {
                currentTime = value;
                CalcProgress();
            }
        }

        /// <summary>
        /// 图标
        /// </summary>
        public Image StatusPicture
        {
            get { return picStatus.Image; }
            set { picStatus.Image = value; }
        }

        public bool IsRecord
        {
            get { return isRecord; }
            set
            {
                isRecord = value;
                // InitRecord runs on every assignment, even an unchanged one, so setting true
                // again restarts the stopwatch and empties the samples.
                InitRecord();
            }
        }

        private void InitRecord()
        {
            if (IsRecord)
            {
                stopwatch = new Stopwatch();
                stopwatch.Start();

                pList = new List<MeterInfo>();
                timerMeter.Start();

                try
                {
                    // If the meter can't be created, the exception is dropped and the field keeps
                    // its earlier value; timerMeter_Tick samples only while it is non-null, so
                    // with no samples only the centre line is drawn.
                    m_DefaultDeviceMeter = new DefaultDeviceMeter();
                }
                catch
                { }

                // Only one of the two is shown, and CalcProgress checks these Visible states to
                // decide whether to move the bar or repaint the waveform.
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

        private void dravofenPnlWaveform_Paint(object sender, PaintEventArgs e)
        {
            var t1 = currentTime.TotalMilliseconds;
            // Same fraction as CalcProgress, clamped to 1; it is 0 when either time is zero.
            float percent = (currentTime != TimeSpan.Zero && totalTime.TotalMilliseconds > 0) ? (float)(t1 / totalTime.TotalMilliseconds) : 0f;
            if (percent > 1f)
                percent = 1f;

            float percentWidth = dravofenPnlWaveform.Width * percent;

            // Also keeps t1 from being zero below: a zero CurrentTime gives percent 0 and returns
            // here.
            if (percentWidth <= 1)
                return;
            // Pixels per millisecond of CurrentTime, so sample timestamps map onto the filled
            // width. Example: width 211 and 15 s of 30 s give percentWidth 105.5, so a sample at
            // 7500 ms lands near x = 52.75.
            var t2 = percentWidth / t1;

            var half = dravofenPnlWaveform.Height / 2;
            PointF[] points = new PointF[pList.Count];
            PointF[] points2 = new PointF[pList.Count];
            for (int i = 0; i < pList.Count; i++)
            {
                // Amplitude is 1.2 times the value times half the height, capped below half. With
                // height 28 (half 14), Value 0.5 gives 8.4, so the points sit at y 5.6 and 22.4;
                // Value 1 gives 16.8, capped to 13.
                var height = half * pList[i].Value * 1.2f;
                if (height > half)
                    height = half - 1;
                var w = (float)(t2 * pList[i].Milliseconds);
                points[i] = new PointF(w, half - height);
                points2[i] = new PointF(w, half + height);
            }
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            try
            {
                using (var pen = new Pen(ColorTranslator.FromHtml("#1a9cfc")))
                {
                    using (var bursh = new SolidBrush(ColorTranslator.FromHtml("#1a9cfc")))
                    {
                        if (points.Length > 0)
                        {
                            // Traces the upper envelope and then the mirrored lower one, adding
                            // segments to the centre line where an end sample lies off it, then
                            // closes and fills the outline.
                            var gp = new GraphicsPath();
                            if (points.First().Y != half)
                                gp.AddLine(new PointF(0, half), points.First());
                            gp.AddLines(points);
                            if (points.Last().Y != half)
                                gp.AddLine(points.Last(), new PointF(points.Last().X, half));

                            if (points2.First().Y != half)
                                gp.AddLine(new PointF(0, half), points2.First());
                            gp.AddLines(points2);
                            if (points2.Last().Y != half)
                                gp.AddLine(points2.Last(), new PointF(points2.Last().X, half));

                            gp.CloseAllFigures();
                            e.Graphics.FillPath(bursh, gp);
                        }
                        // The centre line is drawn to the elapsed width even when there are no
                        // samples.
                        e.Graphics.DrawLine(pen, new PointF(0, half), new PointF(percentWidth, half));
                    }
                }
            }
            catch (Exception)
            { }
        }

        public void ClearStatus()
        {
            // The sample list is replaced at once, while the timer stop and time reset go through
            // App.PostContext; setting CurrentTime and then TotalTime runs CalcProgress twice and
            // leaves the label at 00:00 / 00:00.
            pList = new List<MeterInfo>();
            if (stopwatch != null)
                stopwatch.Stop();

            App.PostContext(() =>
            {
                timerMeter.Stop();

                CurrentTime = TimeSpan.Zero;
                TotalTime = TimeSpan.Zero;
                picStatus.Image = null;
            });
        }

        private void CalcProgress()
        {
            // Visible reads false whenever this control or any parent is hidden, so then neither
            // branch runs and only the label changes. Example: 45 s of 30 s gives 1.5, clamped to
            // 1.
            if (dravofenProgressBar.Visible)
            {
                var percent = (currentTime != TimeSpan.Zero && totalTime.TotalMilliseconds > 0) ? (float)(currentTime.TotalMilliseconds / totalTime.TotalMilliseconds) : 0;
                if (percent > 1)
                    percent = 1;

                dravofenProgressBar.Value = percent;
            }
            else if (dravofenPnlWaveform.Visible)
            {
                dravofenPnlWaveform.Invalidate();
            }
            UpdateProgress();
        }

        /// <summary>
        /// 更新Label Time 显示的值
        /// </summary>
        public void UpdateProgress()
        {
            var timeStr = string.Format("{0} / {1}", TimeToString(currentTime), TimeToString(this.TotalTime));
            lblTime.Text = timeStr;
        }

        private string TimeToString(TimeSpan timeSpan)
        {
            // Minutes are the floored total minutes, so they can pass 59: 75.5 s gives 01:15 and
            // 3725 s gives 62:05.
            return string.Format("{0:00}:{1:00}", Math.Floor(timeSpan.TotalMinutes), timeSpan.Seconds);
        }

        private void timerMeter_Tick(object sender, EventArgs e)
        {
            // Samples are taken only while a meter exists, that is, after InitRecord managed to
            // create one.
            if (m_DefaultDeviceMeter != null)
            {
                AddWaveform(m_DefaultDeviceMeter.MasterPeakValue);
            }
        }

        /// <summary>
        /// 加载波形
        /// </summary>
        private void AddWaveform(float f)
        {
            // The timestamp is the time since recording mode was entered, read from the stopwatch
            // that InitRecord started.
            pList.Add(new MeterInfo()
            {
                Milliseconds = stopwatch.ElapsedMilliseconds,
                Value = f
            });
        }
    }
}

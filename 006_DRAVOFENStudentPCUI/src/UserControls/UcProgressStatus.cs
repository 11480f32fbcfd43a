/*
 * Lays out a status label, a seconds countdown label, a UcProgressPanel and a skip link, and keeps
 * them in step with an IFixedTime. SetProgressStyle stores the time source and chooses between the
 * panel (player or recording) and the countdown. Init then passes the total to the panel and
 * starts the timer, so SetProgressStyle must come first, or Init returns without starting. Each
 * tick reads the source's Progress, pushes it into the panel or the countdown, and decides whether
 * the skip link shows. ClearStatus and StopTimer stop the polling and reset the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcProgressStatus : UserControl
    {
        /// <summary>
        /// Tells whether the panel, not the countdown label, is in use; set by the private
        /// SetProgressStyle and read by Init, UpdateProgress and FinishProgress.
        /// </summary>
        private bool m_IsShowProgressBar;
        /// <summary>
        /// The time source polled on each tick. It is null until SetProgressStyle and again after
        /// ClearStatus; timer_Tick, UpdateProgress and ProgressText copy it to a local before use.
        /// </summary>
        private IFixedTime m_FixedTime;
        private ProgressBarStyle m_ProgressBarStyle;
       
        private ProgressSkipType m_SkipType;
        /// <summary>
        /// Invoked when the skip link is clicked; if it is left unset, a click does nothing.
        /// </summary>
        public Action SkipClickAction;
        public string StatusText
        {
            get { return this.lblStatus.Text; }
            set { this.lblStatus.Text = value; }
        }

        public ProgressSkipType SkipType
        {
            get { return m_SkipType; }
            set { m_SkipType = value; }
        }

        /// <summary>
        /// 跳过链接的文字
        /// </summary>
        public string SkipText
        {
            get { return this.lbSkip.Text; }
            set { this.lbSkip.Text = value; }
        }

        /// <summary>
        /// How far the timed step has run, e.g. "00:12/00:30"; null when none is set.
        /// </summary>
        public string ProgressText
        {
            get
            {
                var fixedTime = m_FixedTime;
                // The mm and ss formats take only the minutes and seconds parts, so hours are
                // dropped: 1 h 2 min 5 s shows as 02:05.
                return fixedTime == null ? null : $"{fixedTime.CurrentTime:mm\\:ss}/{fixedTime.TotalTime:mm\\:ss}";
            }
        }

        public UcProgressStatus()
        {
            InitializeComponent();
            StatusText = string.Empty;
            // The link stays hidden until a tick or UpdateProgress shows it.
            this.lbSkip.Visible = false;
        }

        /// <summary>
        /// 开始计时
        /// </summary>
        public void StartTimer()
        {
            App.PostContext(() =>
            {
                timer.Start();
            });
        }

        /// <summary>
        /// 停止进度计时
        /// </summary>
        public void StopTimer()
        {
            App.PostContext(() =>
            {
                timer.Stop();

                this.ucProgressPanel.ClearStatus();
            });
        }

        /// <summary>
        /// 清空进度状态
        /// </summary>
        public void ClearStatus()
        {
            App.PostContext(() =>
            {
                timer.Stop();
                ucProgressPanel.ClearStatus();

                StatusText = string.Empty;
                m_FixedTime = null;
            });
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // UpdateProgress shows the link for OnClick and hides it for every other type; this
            // block then shows it for OnWait once more than a fifth of the total has passed, for
            // example after 6 s of a 30 s step.
            UpdateProgress();

            App.PostContext(() =>
            {
                if (m_SkipType == ProgressSkipType.OnWait)
                {
                    var fixedTime = m_FixedTime;
                    if (fixedTime == null)
                    {
                        return;
                    }

                    var currentTime = fixedTime.CurrentTime.TotalSeconds;
                    var totalTime = fixedTime.TotalTime.TotalSeconds;
                    if (currentTime > totalTime / 5)
                    {
                        this.lbSkip.Visible = true;
                    }
                }
                else if (m_SkipType == ProgressSkipType.OnClick)
                {
                    this.lbSkip.Visible = true;
                    return;
                }
            });
        }

        /// <summary>
        /// 设置进度条类型
        /// </summary>
        /// <param name="fixedTime">固定时长值</param>
        /// <param name="style">进度条类型</param>
        public void SetProgressStyle(IFixedTime fixedTime, ProgressBarStyle style)
        {
            m_ProgressBarStyle = style;
            m_FixedTime = fixedTime;
            
            // Clears the panel before restyling. Only the three listed styles reach the private
            // overload; any other value leaves the earlier display flags as they were.
            ucProgressPanel.ClearStatus();

            switch (style)
            {
                case ProgressBarStyle.AudioPlayer:
                    SetProgressStyle(true, false, UcProgressPanel.SoundPic);
                    break;

                case ProgressBarStyle.SoundRecord:
                    SetProgressStyle(true, true, UcProgressPanel.RecordingPic);
                    break;

                case ProgressBarStyle.Other:
                    SetProgressStyle(false, false, null);
                    break;
            }
        }

        private void SetProgressStyle(bool showProgressBar, bool isRecord, Image tipPic = null)
        {
            m_IsShowProgressBar = showProgressBar;

            App.PostContext(() =>
            {
                this.ucProgressPanel.StatusPicture = tipPic;
                this.pnlProgressBar.Visible = showProgressBar;
                lblTime.Visible = !showProgressBar;

                // Player mode polls every 300 ms, while recording mode and the countdown poll
                // every 100 ms.
                timer.Interval = (showProgressBar && !isRecord) ? 300 : 100;
            });
        }

        /// <summary>
        /// 初始化，设置固定时长值
        /// </summary>
        public void Init()
        {
            if (m_FixedTime == null)
            {
                return;
            }

            // IsRecord is set before TotalTime, so the CalcProgress call in the TotalTime setter
            // already sees the bar or waveform that IsRecord made visible.
            if (m_IsShowProgressBar)
            {
                bool isRecord = m_ProgressBarStyle == ProgressBarStyle.SoundRecord;
                App.PostContext(() =>
                {
                    this.ucProgressPanel.IsRecord = isRecord;
                    this.ucProgressPanel.TotalTime = m_FixedTime.TotalTime;
                });
            }

            StartTimer();
        }

        private void UpdateProgress()
        {
            var fixedTime = m_FixedTime;
            if (fixedTime == null)
            {
                return;
            }

            // Progress is read once here, and that snapshot is used inside the posted action.
            var progress = fixedTime.Progress;

            App.PostContext(() =>
            {
                if (m_IsShowProgressBar)
                {
                    // Takes the total from the progress only when the panel has none, for example
                    // after ClearStatus reset it to zero.
                    if (this.ucProgressPanel.TotalTime == TimeSpan.Zero)
                    {
                        this.ucProgressPanel.TotalTime = progress.TotalTime;
                    }

                    this.ucProgressPanel.CurrentTime = progress.CurrentTime;
                }
                else
                {
                    // Remaining seconds, rounded up and never below 1: a 10 s total with 8.3 s
                    // elapsed gives 2秒, and a finished step still reads 1秒.
                    var sec = Math.Ceiling((progress.TotalTime - progress.CurrentTime).TotalSeconds);
                    if (sec <= 0)
                    {
                        sec = 1;
                    }

                    lblTime.Text = sec + "秒";
                }
                this.lbSkip.Visible = m_SkipType == ProgressSkipType.OnClick;
            });
        }

        /// <summary>
        /// 不论进度条前面哪个进度数据，保证总能跑完
        /// </summary>
        public void FinishProgress()
        {
            App.PostContext(() =>
            {
                if (m_IsShowProgressBar)
                {
                    // Setting the current time to the total fills the bar or waveform width and
                    // shows equal times on the label.
                    this.ucProgressPanel.CurrentTime = this.ucProgressPanel.TotalTime;
                }
                else
                {
                    lblTime.Visible = false;
                }
            });
        }

        /// <summary>
        /// 进度条那块面板的大小改变引起进度显示比例的重绘
        /// </summary>
        private void pnlProgressBar_Resize(object sender, EventArgs e)
        {
            // Leaves 40 px of the panel's width unused, matching the 20 px left position set in
            // the designer.
            this.ucProgressPanel.Width = pnlProgressBar.Width - 40;
        }

        private void lbSkip_Click(object sender, EventArgs e)
        {
            SkipClickAction?.Invoke();

        }
    }
}

/*
 * Shows a small form that downloads one remote file. Download_Load copies the address and name
 * from RemoteFileInfo, then builds and starts a DownloadFileTask. The task's events arrive on
 * other threads and reach the labels through PostContext. A one-second timer shows the speed: it
 * is started on Started and stopped at every state change. On Completed, EncryptContent is read
 * from the downloaded package, then DialogResult is set to OK. Closing during Started asks the
 * user first, and FormClosed disposes the task and stops the timer.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class Download : Form
    {
        /// <summary>
        /// Created on a background thread in Download_Load and null until InitDownloadInfo
        /// succeeds, so FilePath, timer_Tick and the closing handlers all check for null.
        /// </summary>
        DownloadFileTask m_DownloadTask;
        /// <summary>
        /// A System.Windows.Forms.Timer, so Tick runs on the UI thread and timer_Tick can write
        /// lblSpeed without marshalling.
        /// </summary>
        Timer m_Timer;

        /// <summary>
        /// Set by the caller before the form loads; it picks the branch in InitDownloadInfo and
        /// whether GetEncryptContent reads the file.
        /// </summary>
        public FileType Type { get; set; }

        public string Md5 { get; private set; }

        public string Url { get; private set; }

        public string FileName { get; set; }

        /// <summary>
        /// 加密的内容
        /// </summary>
        public string EncryptContent { get; private set; }

        /// <summary>
        /// Must be set before Load; if it is null or has no Url, no task is created and the form
        /// stays on "请稍候...".
        /// </summary>
        public RemoteFileInfo RemoteFileInfo { get; set; }

        public Download()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Null until the task exists; GetEncryptContent reads the zip from this path once the
        /// state is Completed.
        /// </summary>
        public string FilePath { get { return m_DownloadTask?.FilePath; } }

        /// <summary>
        /// Copies name, URL and MD5 for the handled file types. Returns false when
        /// RemoteFileInfo or its URL is missing, or for any other type, and Download_Load then
        /// starts nothing.
        /// </summary>
        public bool InitDownloadInfo()
        {
            switch (Type)
            {
                case FileType.Package:
                case FileType.Paper:
                case FileType.CommonPackage:
                    if (RemoteFileInfo == null || string.IsNullOrEmpty(RemoteFileInfo.Url)) return false;
                    FileName = RemoteFileInfo.Name;
                    Url = RemoteFileInfo.Url;
                    Md5 = RemoteFileInfo.Md5;
                    return true;
                case FileType.CoursewareFile:
                case FileType.QuestionFile:
                case FileType.File:
                case FileType.Update:
                    if (RemoteFileInfo == null || string.IsNullOrEmpty(RemoteFileInfo.Url)) return false;
                    FileName = RemoteFileInfo.Name;
                    Url = RemoteFileInfo.Url;
                    Md5 = RemoteFileInfo.Md5;
                    return true;
            }
            return false;
        }

        private void Download_Load(object sender, EventArgs e)
        {
            lblProgress.Text = "请稍候...";
            lblSpeed.Text = string.Empty;
            // Setup and Start run on a pool thread, so the task's events may come off the UI
            // thread; each handler therefore goes through PostContext or Invoke.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (InitDownloadInfo())
                {
                    m_DownloadTask = new DownloadFileTask();
                    m_DownloadTask.Url = this.Url;
                    m_DownloadTask.AttachName = this.FileName;
                    m_DownloadTask.ExceptionEvent += downloadTask_ExceptionEvent;
                    m_DownloadTask.StateChangedEvent += downloadTask_StateChangedEvent;
                    m_DownloadTask.DataReceivedEvent += downloadTask_DataReceivedEvent;
                    //下载
                    m_DownloadTask.Start();
                }
            });
            // The Started handler starts this timer through Invoke, which the UI thread only runs
            // after Load returns, so m_Timer is assigned by then.
            m_Timer = new Timer();
            m_Timer.Interval = 1000;
            m_Timer.Tick += timer_Tick;
        }

        /// <summary>
        /// Only the text changes here; the Error state handler turns the same label red.
        /// </summary>
        private void downloadTask_ExceptionEvent(DownloadFileTask sender, ExceptionEventArgs e)
        {
            PostContext(() =>
            {
                lblProgress.Text = "下载失败";
            });
        }

        /// <summary>
        /// Callable from any thread because it goes through PostContext; error text is red, other
        /// text is #333333.
        /// </summary>
        public void SetProgressText(string msg, bool isError = false)
        {
            PostContext(() =>
            {
                this.lblProgress.ForeColor = isError ? System.Drawing.Color.Red : System.Drawing.ColorTranslator.FromHtml("#333333");
                this.lblProgress.Text = msg;
            });
        }

        /// <summary>
        /// Every state change stops the timer first, and only Started starts it again, so outside
        /// Started the speed label keeps its last value.
        /// </summary>
        private void downloadTask_StateChangedEvent(DownloadFileTask sender, StateChangedEventArgs e)
        {
            PostContext(() =>
            {
                this.m_Timer.Stop();
            });

            switch (e.CurrentState)
            {
                case TaskState.Downloading:
                    SetProgressText("请稍候...");
                    break;
                case TaskState.Started:
                    this.Invoke(new Action(() =>
                    {
                        this.m_Timer.Start();
                    }));
                    SetProgressText("下载中");
                    break;
                case TaskState.Paused:
                    SetProgressText("已暂停");
                    break;
                case TaskState.Cancel:
                    SetProgressText("已取消");
                    break;
                case TaskState.Completed:
                    SetProgressText("下载完成，请稍候");
                    // Runs on the event's thread before DialogResult is queued, so EncryptContent
                    // is set before the caller's dialog returns.
                    EncryptContent = this.GetEncryptContent();
                    // Queued, not waited for: the task raises Completed inside its lock, and the
                    // close disposes the task, which takes that lock.
                    this.BeginInvoke(new Action(() => this.DialogResult = DialogResult.OK));
                    break;
                case TaskState.Error:
                    // Keeps the text written by the exception handler and only changes its colour.
                    PostContext(() => this.lblProgress.ForeColor = System.Drawing.Color.Red);
                    break;
                default:
                    PostContext(() => this.lblProgress.Text = string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Returns an empty string for any type other than Package, and when reading throws; the
        /// exception is logged at Info level. The bool from TryGetEncrypt is not checked, so the
        /// result is whatever was written to the out value.
        /// </summary>
        private string GetEncryptContent()
        {
            if (Type != FileType.Package)
                return string.Empty;
            try
            {
                var encryptContent = string.Empty;
                ZipHelper.TryGetEncrypt(this.FilePath, Setting.PACKAGE_CONTENT_FILE_NAME, out encryptContent);
                return encryptContent;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger(typeof(DRAVOFEN.Student.PC.Core.Download.Receiver)).Info($"{ex.Message}|||{ex.StackTrace}");
            }
            return string.Empty;
        }

        /// <summary>
        /// CurrentProgress is a fraction: 0.4567 gives a bar Percentage of 45 (the cast truncates)
        /// and a label showing 45.67 with a percent sign.
        /// </summary>
        void downloadTask_DataReceivedEvent(DownloadFileTask sender, DataReceivedEventArgs e)
        {
            this.PostContext(() =>
            {
                layeredTrackBar1.Percentage = (int)(e.CurrentProgress * 100);
                lblProgress.Text = "已完成 " + e.CurrentProgress.ToString("P2");
            });
        }

        void timer_Tick(object sender, EventArgs e)
        {
            if (m_DownloadTask != null)
                lblSpeed.Text = m_DownloadTask.SpeedString;
        }

        /// <summary>
        /// Confirmation is only asked in the Started state; in other states, Downloading included,
        /// the form closes without a prompt. Any answer other than OK cancels the close.
        /// </summary>
        private void Download_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_DownloadTask != null && m_DownloadTask.State == TaskState.Started)
            {
                var result = MessageBox.Show("确认取消下载吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result != DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Exceptions are swallowed so that a failing Dispose cannot stop the form from closing.
        /// </summary>
        private void Download_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_DownloadTask?.Dispose();
                m_Timer?.Stop();
            }
            catch { }
        }

        /// <summary>
        /// Does nothing once the form is disposed. Before the handle exists, act runs on the
        /// calling thread; after that, Invoke blocks the caller until the UI thread has run it. Any
        /// exception, including one thrown by act, is swallowed.
        /// </summary>
        private void PostContext(Action act)
        {
            try
            {
                if (this == null || this.IsDisposed)
                    return;
                if (!IsHandleCreated)
                    act();
                else
                    this.Invoke(new Action(() => act()));
            }
            catch { }
        }
    }
}

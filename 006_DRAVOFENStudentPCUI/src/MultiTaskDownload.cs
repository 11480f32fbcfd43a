/*
 * Downloads a list of remote files one after another into a folder under the application data
 * directory, showing progress in a small dialog that closes with OK when all are handled or with
 * Cancel if the list is empty. Load calls StartDown, which skips files already on disk and starts
 * a DownloadFileTask on a pool thread for the file at m_DownIndex. The task's events arrive off
 * the UI thread and reach the controls through PostContext. On Done the file is moved into the
 * target folder, m_DownIndex advances and StartDown runs again, so m_DownIndex is the cursor
 * shared by all handlers.
 */
using Gdu.WinFormUI;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class MultiTaskDownload : Form
    {
        /// <summary>
        /// A new timer is created for each started file; it ticks once a second to refresh the
        /// speed label and runs only while a task reports Processing.
        /// </summary>
        private Timer m_Timer;
        /// <summary>
        /// Assigned on the pool thread, so it can still be null or refer to the previous file
        /// shortly after StartDown returns; closing the form acts only on the latest task.
        /// </summary>
        private DownloadFileTask m_DownloadTask;
        public string TargetPath { get; set; } //文件(或目录)
        public RemoteFileInfo[] RemoteFileInfos { get; set; }
        public MultiTaskDownload()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Zero-based index into RemoteFileInfos; it advances on a skipped file and on Done, and
        /// reaching Length ends the dialog.
        /// </summary>
        int m_DownIndex;
        private void MultiTaskDownload_Load(object sender, EventArgs e)
        {
            lblProgress.Text = "请稍候...";
            lblSpeed.Text = string.Empty;
            StartDown();
        }
      
        /// <summary>
        /// 开始下载下一个文件
        /// </summary>
        private void StartDown()
        {

            // Setting DialogResult ends the modal dialog, so an empty list closes it at once.
            if (RemoteFileInfos == null || RemoteFileInfos.Length < 1)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            if (m_DownIndex >= RemoteFileInfos.Length)
            {
                this.SetProgressText("下载完成，请稍候");
                // Posted without waiting: the download thread that reports the last file holds its
                // task's lock, which closing the dialog takes to cancel the task.
                this.BeginInvoke(new Action(() =>
                {
                    DialogResult = DialogResult.OK;
                    this.Close();
                }));
                return;
            }
            var remoteFile = RemoteFileInfos.ElementAt(m_DownIndex);
            if (remoteFile == null || string.IsNullOrEmpty(remoteFile.Url))
            {
                return;
            }
            //文件已存在
            if (File.Exists(Path.Combine(Setting.AppDataDir, this.TargetPath, remoteFile.Name)))
            {
                this.m_DownIndex++;
                this.StartDown();
                return;
            }
            // Raised events run on this pool thread, not the UI thread, which is why the handlers
            // go through PostContext or Invoke.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                m_DownloadTask = new DownloadFileTask();
                m_DownloadTask.Url = remoteFile.Url;
                //设置源文件名称作为附加名称
                m_DownloadTask.AttachName = remoteFile.Name;
                m_DownloadTask.ExceptionEvent += downloadTask_ExceptionEvent;
                m_DownloadTask.StateChangedEvent += downloadTask_StateChangedEvent;
                m_DownloadTask.DataReceivedEvent += downloadTask_DataReceivedEvent;
                m_DownloadTask.Start();
            });
            // Not started here; the Processing state starts it.
            m_Timer = new Timer();
            m_Timer.Interval = 1000;
            m_Timer.Tick += timer_Tick;
        }
        /// <summary>
        /// 移动下载文件到目标目录
        /// </summary>
        /// <param name="name">文件名称(带后缀)</param>
        /// <param name="path">源文件路径(带文件名)</param>
        private void MoveToTargetPath(string name, string path)
        {
            // When any value is missing the downloaded file stays where the task saved it.
            if (string.IsNullOrEmpty(this.TargetPath) || string.IsNullOrEmpty(name) || string.IsNullOrEmpty(path))
            {
                return;
            }
            var dir = Path.Combine(Setting.AppDataDir, this.TargetPath);
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            var target = Path.Combine(dir, name);
            // A name containing ".." or a rooted path resolves outside dir, and then nothing is
            // moved.
            if (!IsInsideFolder(dir, target))
            {
                return;
            }
            File.Move(path, target);
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            // The appended separator keeps "C:\data" from matching "C:\data2\f"; the comparison
            // ignores case.
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
       
 
        /// <summary>
        /// Only the label changes; the index does not advance.
        /// </summary>
        private void downloadTask_ExceptionEvent(DownloadFileTask sender, ExceptionEventArgs e)
        {
            this.PostContext(() =>
            {
                this.lblProgress.Text = "下载失败";
            });

        }
        public void SetProgressText(string msg, bool isError = false)
        {
            this.PostContext(() =>
            {
                this.lblProgress.ForeColor = isError ? System.Drawing.Color.Red : System.Drawing.ColorTranslator.FromHtml("#333333");
                this.lblProgress.Text = msg;
            });
        }
        private void downloadTask_StateChangedEvent(DownloadFileTask sender, StateChangedEventArgs e)
        {
            // Every state change stops the speed timer first, and only Processing restarts it.
            this.PostContext(() =>
            {
                if (this.m_Timer != null)
                {
                    this.m_Timer.Stop();
                }
            });
            switch (e.CurrentState)
            {
                case TaskState.Processing:
                    // Invoke blocks until the UI thread has started the WinForms timer, which must
                    // be started on that thread.
                    this.Invoke(new Action(() =>
                    {
                        this.m_Timer.Start();
                    }));
                    this.SetProgressText("下载中");
                    break;
                case TaskState.Suspend:
                    this.SetProgressText("已暂停");
                    break;
                case TaskState.Cancel:
                    this.SetProgressText("已取消");
                    break;
                case TaskState.Done:
                    // The index advances before StartDown so that it picks the next file, and the
                    // move uses the finished task's own name and path.
                    this.m_DownIndex++;
                    this.MoveToTargetPath(sender.AttachName, sender.FilePath);
                    this.StartDown();
                    break;
                case TaskState.Error:
                    lblProgress.ForeColor = System.Drawing.Color.Red;
                    break;
                case TaskState.Waiting:
                    break;
                default:
                    lblProgress.Text = string.Empty;
                    break;
            }
        }
        private void downloadTask_DataReceivedEvent(DownloadFileTask sender, DataReceivedEventArgs e)
        {
            this.PostContext(() =>
            {
                // CurrentProgress is a fraction: 0.4567 on index 1 of 5 gives a bar at 45 and text
                // like "2/5已完成 45.67%", with the P2 format following the current culture.
                layeredTrackBar1.Percentage = (int)(e.CurrentProgress * 100);
                lblProgress.Text = $"{this.m_DownIndex + 1}/{this.RemoteFileInfos.Length}已完成 {e.CurrentProgress.ToString("P2")}";
            });
        }
        void timer_Tick(object sender, EventArgs e)
        {
            // Null until the first pool-thread task has been assigned.
            if (m_DownloadTask != null)
            {
                lblSpeed.Text = m_DownloadTask.SpeedString;
            }
        }
        /// <summary>在控件所处线程执行任务</summary>
        /// <param name="act"></param>
        private void PostContext(Action act)
        {
            try
            {
                // A disposed form drops the update; before the handle exists the action runs on
                // the calling thread, otherwise Invoke blocks the caller until the UI thread has
                // run it, and any exception is swallowed.
                if (this == null || this.IsDisposed)
                {
                    return;
                }
                if (!this.IsHandleCreated)
                {
                    act();
                    return;
                }
                this.Invoke(new Action(() =>
                {
                    act();
                }));
            }
            catch { }
        }

        private void MultiTaskDownload_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (m_DownloadTask != null)
                {
                    m_DownloadTask.Dispose();
                }
                if (m_Timer != null)
                {
                    m_Timer.Stop();
                }
            }
            catch { }
        }
        //窗口关闭时取消正在进行的下载
        private void MultiTaskDownload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a task that is Processing is cancelled; FormClosed then disposes it.
            if (m_DownloadTask != null && m_DownloadTask.State == TaskState.Processing)
            {
                m_DownloadTask.Cancel();
            }
        }
    }
}

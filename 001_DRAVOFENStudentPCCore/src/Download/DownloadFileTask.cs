/*
 * Downloads one file in the background with retry, pause, resume and cancel, and reports state,
 * progress and errors through events. Start queues TryDownload on the thread pool. Each pass of
 * its retry loop sets the Downloader's From to CurrentSize, makes a new Receiver for a temporary
 * file, and streams received chunks into that file through m_downloader_DataReceivEvent. SetState
 * applies the allowed transitions, starts the speed timer on entering Process and stops it on any
 * other state, and raises StateChangedEvent outside its lock. Finish renames the temporary file
 * only if the task is still in Process when the transfer returns.
 */
using System;
using System.Linq;
using System.Threading;
using System.IO;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core.Download
{
    /// <summary>
    /// 下载文件任务
    /// </summary>
    public class DownloadFileTask : IDisposable
    {
        #region 事件

        /// <summary>
        /// 异常事件
        /// </summary>
        public event ExceptionEventHandler ExceptionEvent;

        /// <summary>
        /// 任务状态发生改变事件
        /// </summary>
        public event StateChangedEventHandler StateChangedEvent;

        /// <summary>
        /// 接收数据事件
        /// </summary>
        public event DataReceivedEventHandler DataReceivedEvent;

        /// <summary>
        /// 激发异常事件
        /// </summary>
        private bool OnExceptionEvent(Exception ex)
        {
            // Returns the IsCancel value a handler left on the args, so a handler can stop the
            // retry loop. With no subscriber it returns false, and retries continue.
            if (ExceptionEvent != null)
            {
                ExceptionEventArgs args = new ExceptionEventArgs(ex);
                ExceptionEvent(this, args);
                return args.IsCancel;
            }
            return false;
        }

        /// <summary>
        /// 激发状态改变事件
        /// </summary>
        private void OnStateChangedEvent(DRAVOFEN.Student.PC.Model.TaskState previousState, DRAVOFEN.Student.PC.Model.TaskState currentState)
        {
            if (StateChangedEvent != null)
                StateChangedEvent(this, new StateChangedEventArgs(previousState, currentState));
        }

        private void OnDataReceivedEvent()
        {
            // Raised for each accepted chunk on the downloading thread, carrying the running byte
            // count.
            if (DataReceivedEvent != null)
                DataReceivedEvent(this, new DataReceivedEventArgs()
                {
                    CurrentSize = this.CurrentSize,
                    TotalSize = this.TotalSize
                });
        }
        #endregion

        #region 属性

        /// <summary>
        /// 附件名称
        /// </summary>
        public string AttachName { get; set; }
        /// <summary>
        /// 下载文件地址
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 文件总大小
        /// </summary>
        public long TotalSize { get; set; }

        /// <summary>
        /// 当前下载进度（下载了多少字节）
        /// </summary>
        public long CurrentSize { get; set; }


        /// <summary>
        /// 下载状态
        /// </summary>
        public DRAVOFEN.Student.PC.Model.TaskState State { get; set; }

        /// <summary>
        /// Format for the number that ReviseFileName inserts before the extension; the brackets are
        /// full-width characters.
        /// </summary>
        private const string SUFFIX_FORMAT = "（{0}）";

        public string directoryPath;
        /// <summary>
        /// 文件保存目录
        /// </summary>
        public string DirectoryPath
        {
            // An unset or empty directory falls back to the FileManager temp folder, which is read
            // on each access.
            get
            {
                if (string.IsNullOrEmpty(directoryPath))
                    return SingletonClass<FileManager>.Instance.TempDir;
                return directoryPath;
            }
            set { directoryPath = value; }
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FilePath
        {
            // Empty until the first pass creates a Receiver. After that it is the final file path
            // in DirectoryPath, and that file exists only after Finish.
            get
            {
                if (m_receiver != null)
                    return this.m_receiver.FilePath;
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Number of passes Start gives TryDownload, counting the first attempt.
        /// </summary>
        const int TRY_COUNT = 10;

        #endregion

        #region FIELD
        /// <summary>
        /// 下载器
        /// </summary>
        private Downloader m_downloader;

        /// <summary>
        /// 文件接收器
        /// </summary>
        private Receiver m_receiver;

        /// <summary>
        /// 是否Disopse
        /// </summary>
        private bool m_isDispose = false;

        #endregion

        #region ctor
        /// <summary>
        /// 构造
        /// </summary>
        public DownloadFileTask()
        {
            // The timer is created here but stays idle until a move to Process starts it.
            this.InitTimer();
        }
        #endregion

        #region 进度相关

        /// <summary>
        /// 当前进度
        /// </summary>
        public double CurrentProgress
        {
            get
            {
                // A zero TotalSize, before the length is known, reads as 0, and an exact match
                // returns 1 directly. Example: 3,000 of 12,000 bytes gives 0.25.
                if (TotalSize != 0)
                {
                    if (this.CurrentSize == TotalSize)
                        return 1;

                    return ((double)this.CurrentSize) / ((double)this.TotalSize);
                }
                return 0;
            }
        }

        /// <summary>
        /// timer, lastTime and lastSize are written by the timer callback on a pool thread and
        /// reset by StartTimer.
        /// </summary>
        Timer timer;
        DateTime lastTime;

        /// <summary>
        /// 速度
        /// </summary>
        public long Speed { get; private set; }

        const int KB = 1024;
        const int MB = 1024 * 1024;

        /// <summary>
        /// 显示的速度
        /// </summary>
        public string SpeedString
        {
            get
            {
                // Units step at 1,024 and values are rounded to two decimals. Examples: 900 gives
                // "900B/s", 1,536 gives "1.5KB/s", and 3,145,728 gives "3MB/s".
                long speed = this.Speed;
                string retVal = "";

                if (speed < KB)
                {
                    retVal = speed + "B/s";
                }
                else if (speed < MB)
                {
                    retVal = Math.Round(((double)speed) / KB, 2) + "KB/s";
                }
                else
                {
                    retVal = Math.Round(((double)speed) / MB, 2) + "MB/s";
                }
                return retVal;
            }
        }

        /// <summary>
        /// Byte count at the previous tick. Its difference from CurrentSize gives the bytes moved
        /// in the last interval.
        /// </summary>
        long lastSize = 0;

        /// <summary>
        /// 剩下秒数
        /// </summary>
        public long NeedSecond { get; private set; }

        /// <summary>
        /// 初始化定时器
        /// </summary>
        private void InitTimer()
        {
            // The callback measures the real elapsed time instead of assuming one second. Example:
            // 524,288 more bytes over 1.0 s gives a Speed of 524288 (512KB/s), and with 10,485,760
            // bytes left, NeedSecond becomes 20.
            timer = new Timer((o) =>
            {
                DateTime now = DateTime.Now;

                //如果相差时间为0（一般不会发生）
                if ((now - lastTime).TotalSeconds == 0)
                {
                    Speed = 0;
                }
                else
                {
                    //计算当前下载速度
                    Speed = (long)((this.CurrentSize - lastSize) / ((now - lastTime).TotalSeconds));
                }

                //计算下载所需时间
                if (Speed != 0)
                {
                    // When Speed is 0 the previous estimate is kept, so there is no division by
                    // zero.
                    this.NeedSecond = (this.TotalSize - this.CurrentSize) / Speed;
                }

                this.lastTime = now;
                this.lastSize = this.CurrentSize;
            });
        }

        /// <summary>
        /// 启动计时器
        /// </summary>
        private void StartTimer()
        {
            if (!m_isDispose)
            {
                // m_isDispose is checked again inside the lock that Dispose also takes, so no
                // Change call reaches a timer Dispose has already released.
                lock (timer)
                {
                    if (!m_isDispose)
                    {
                        // The baseline is reset before the first tick, so bytes received in
                        // earlier passes do not count toward the first speed.
                        this.lastSize = this.CurrentSize;
                        this.lastTime = DateTime.Now;
                        this.timer.Change(0, 1000);//定时器立即启动,并且每一秒计算一次
                    }
                }
            }
        }

        /// <summary>
        /// 停止定时器
        /// </summary>
        private void StopTimer()
        {
            if (!m_isDispose)
            {
                lock (timer)
                {
                    if (!m_isDispose)
                    {
                        // An infinite due time and period stop the callbacks without disposing the
                        // timer, so it can be started again.
                        this.timer.Change(-1, -1);
                    }
                }
            }
        }

        #endregion

        #region Method
        /// <summary>
        /// 是否正在下载
        /// </summary>
        /// <returns></returns>
        public bool IsInProcess()
        {
            // Waiting counts as in process, so a second Start while the first is still setting up
            // returns without effect.
            return State.Equals(DRAVOFEN.Student.PC.Model.TaskState.TaskProcess) || State.Equals(DRAVOFEN.Student.PC.Model.TaskState.TaskWaiting);
        }

        /// <summary>
        /// 开始下载（异步方式下载）
        /// </summary>
        public void Start()
        {
            // The task runs on a thread-pool thread. Events are therefore raised off the caller's
            // thread, and a start that cannot run (no Url, or after Dispose) is reported through
            // ExceptionEvent instead of ending the process.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    TryDownload(TRY_COUNT); //最多尝试10次
                }
                catch (Exception ex)
                {
                    this.OnExceptionEvent(ex);
                }
            });
        }

        /// <summary>
        /// 尝试下载
        /// </summary>
        /// <param name="tryCount"></param>
        private void TryDownload(int tryCount = TRY_COUNT)
        {
            // Thrown before any state change, so State keeps its value.
            if (m_isDispose)
                throw new Exception();

            if (string.IsNullOrWhiteSpace(this.Url))
                throw new Exception();

            if (tryCount < 1)
                throw new ArgumentOutOfRangeException("tryCount");

            // The check and the move to Waiting happen under one lock, so of two concurrent starts
            // only one gets through. A paused or failed task starts again from here and continues
            // at CurrentSize.
            lock (this)
            {
                if (this.IsInProcess())
                    return;

                SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskWaiting);
            }

            // A new Downloader is made for each Start and reused across the retry passes. Each
            // pass calls Init on it again.
            this.m_downloader = new Downloader()
            {
                Url = this.Url
            };
            this.m_downloader.DataReceiveEvent += new Downloader.DataReceiveEventHandler(m_downloader_DataReceivEvent);

            // A pass that returns normally ends the loop. An exception marks the task as Error and
            // tries again, up to tryCount passes, unless a handler sets IsCancel. A Dispose stops
            // the loop early.
            for (int i = 0; i < tryCount; i++)
            {
                try
                {
                    if (this.m_isDispose)
                        break;

                    this.Download();

                    if (this.m_isDispose)
                        break;

                    //如果没有异常，并且状态仍为下载中则表示下载完成
                    if (this.State.Equals(DRAVOFEN.Student.PC.Model.TaskState.TaskProcess))
                        this.Finish();

                }
                catch (Exception ex)
                {
                    // The move to Error also stops the timer. The next Download sets the state to
                    // Process again.
                    // An error response is closed so that it keeps no connection.
                    (ex as System.Net.WebException)?.Response?.Close();
                    this.SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskError);
                    if (this.OnExceptionEvent(ex))
                        break;
                    continue;
                }
                // Reached after a pass without an exception, whether it completed, was paused or
                // was cancelled, so only exceptions cause another pass.
                break;
            }
        }

        void m_downloader_DataReceivEvent(Downloader sender, Downloader.DataReceiveEventArgs e)
        {
            // Receive returns false once Finish, Cancel or Dispose has closed the file stream, so
            // chunks that arrive later are neither written nor counted.
            if (this.m_receiver.Receive(e.Data, e.Length))
            {
                this.CurrentSize += e.Length;
                this.OnDataReceivedEvent();
            }
        }

        /// <summary>
        /// 下载
        /// </summary>
        private void Download()
        {
            // Resuming starts at the bytes already counted. Example: after a pause at 4,000 bytes,
            // From is 4,000 and the receiver is positioned at 4,000.
            long from = this.CurrentSize;

            this.m_downloader.From = from;
            this.m_downloader.Init();

            // The length is fetched before the receiver is made, because InitReceiver sizes the
            // file from TotalSize.
            this.TotalSize = this.m_downloader.GetContentLength();
            InitReceiver();

            // State moves to Process only after setup succeeds, which starts the speed timer.
            // TryDownload calls Finish after this method returns, if the state is still Process.
            SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskProcess);

            this.m_downloader.Download();
        }

        private void InitReceiver()
        {
            string fileName = InitLocalFile();

            // A receiver from an earlier pass is disposed first, so its file handle is released
            // before a new one is opened.
            if (this.m_receiver != null)
                this.m_receiver.Dispose();

            this.m_receiver = new Receiver(this.DirectoryPath, fileName);
            // Setting the total gives the temporary file that length. Setting the current size
            // moves the write position to where writing resumes.
            this.m_receiver.FileTotalSize = this.TotalSize;
            this.m_receiver.FileCurrentSize = this.CurrentSize;
        }

        private string GetFileName()
        {
            // retVal starts empty, so the URL is always parsed. Example: .../files/exam.zip?v=2
            // gives exam.zip. A URL with no '/' or with its last '/' at position 0 gets a new GUID
            // as its name.
            var retVal = "";

            if (string.IsNullOrEmpty(retVal))
            {
                int index = this.Url.LastIndexOf("/");
                if (index > 0)
                {
                    if (this.Url.IndexOf("?", index) >= 0)
                    {
                        retVal = this.Url.Substring(index + 1, this.Url.IndexOf("?", index) - index - 1);
                    }
                    else
                    {
                        retVal = this.Url.Substring(index + 1);
                    }
                }
                else
                {
                    retVal = Guid.NewGuid().ToString();
                }
            }

            return retVal;
        }

        private string InitLocalFile()
        {
            // AttachName takes priority over the name from the URL. A name clash is checked only
            // in an existing directory, since a newly created one is empty.
            string fileName = string.IsNullOrEmpty(this.AttachName) ? GetFileName() : this.AttachName;

            if (!Directory.Exists(DirectoryPath))
            {
                Directory.CreateDirectory(DirectoryPath);
            }
            else
            {
                fileName = ReviseFileName(DirectoryPath, fileName);
            }
            return fileName;
        }

        string ReviseFileName(string directoryPath, string fileName)
        {
            // An existing exam.zip becomes exam（1）.zip, or exam（2）.zip if that exists too,
            // counting up until a free name is found. Only final file names are checked here.
            var filePath = Path.Combine(directoryPath, fileName);
            if (File.Exists(filePath))
            {
                var extension = Path.GetExtension(fileName);
                var name = Path.GetFileNameWithoutExtension(fileName);
                string result = null;
                string suffix=null;
                int index = 1;

                do
                {
                    suffix = string.Format(SUFFIX_FORMAT, index ++);
                    result = name + suffix + extension;
                    filePath = Path.Combine(directoryPath, result);
                } while (File.Exists(filePath));
                fileName = result;
            }
            return fileName;
        }

        /// <summary>
        /// 暂停下载
        /// </summary>
        public void Pause()
        {
            // A Download that returns after this finds State is Pause, so TryDownload skips Finish
            // and leaves its loop. CurrentSize is kept for a later Start.
            lock (this)
            {
                if (this.m_downloader != null)
                    this.m_downloader.Stop();

                this.SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskPause);
            }
        }

        /// <summary>
        /// 取消下载
        /// </summary>
        public void Cancel()
        {
            // The downloader is disposed and the partial file deleted even when the state change
            // is refused, for example on a task that is not running. CurrentSize is not reset.
            lock (this)
            {
                if (this.m_downloader != null)
                {
                    this.m_downloader.Dispose();
                }

                if (this.m_receiver != null)
                {
                    this.m_receiver.DeleteTempFile();
                }

                this.SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskCancel);
            }
        }

        /// <summary>
        /// 下载完毕
        /// </summary>
        private void Finish()
        {
            lock (this)
            {
                // The state is checked again under the lock, so a Pause or Cancel that came after
                // the unlocked check leaves the partial file unrenamed.
                if (!this.State.Equals(DRAVOFEN.Student.PC.Model.TaskState.TaskProcess))
                    return;
                // Closes the stream and moves the temporary file to FilePath. If this throws, the
                // exception reaches TryDownload, which marks the task Error and tries again.
                this.m_receiver.Finish();
                this.SetState(DRAVOFEN.Student.PC.Model.TaskState.TaskCompleted);
            }
        }

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="state"></param>
        private bool SetState(DRAVOFEN.Student.PC.Model.TaskState state)
        {
            // Setting the current state again returns false and raises no event. This first check
            // runs outside the lock, and the rules below run inside it.
            if (this.State.Equals(state))
                return false;

            var oldState = DRAVOFEN.Student.PC.Model.TaskState.TaskNotStart;

            lock (this)
            {
                // Waiting is accepted only when the task is not already in Waiting or Process.
                // Pause and Cancel are accepted only from Waiting or Process, and Completed only
                // from Process. Process, Error and any other state are accepted from any different
                // state.
                switch (state)
                {
                    case DRAVOFEN.Student.PC.Model.TaskState.TaskWaiting:
                        if (this.IsInProcess())
                            return false;
                        break;
                    case DRAVOFEN.Student.PC.Model.TaskState.TaskPause:
                    case DRAVOFEN.Student.PC.Model.TaskState.TaskCancel:
                        if (!this.IsInProcess())
                            return false;
                        break;
                    case DRAVOFEN.Student.PC.Model.TaskState.TaskCompleted:
                        //只有从“处理中”状态才能将State设置为“已完成”
                        if (this.State != DRAVOFEN.Student.PC.Model.TaskState.TaskProcess)
                            return false;
                        break;
                }

                //切换到状态3
                if (state.Equals(DRAVOFEN.Student.PC.Model.TaskState.TaskProcess))
                {
                    StartTimer();
                }
                else
                {
                    StopTimer();
                }

                oldState = this.State;
                this.State = state;
            }

            // Raised after the lock is released, so handlers run without blocking state changes on
            // other threads.
            this.OnStateChangedEvent(oldState, state);//激发状态改变事件
            return true;
        }
        #endregion
        #region IDisposable 成员

        public void Dispose()
        {
            // Cancel runs first and deletes the partial file. The flag is set before the timer
            // lock is taken, so StartTimer and StopTimer calls that get the lock later see it and
            // leave the disposed timer alone.
            this.Cancel();
            this.m_isDispose = true;
            // Cancel has already closed the receiver's stream, so this call finds it closed and
            // does nothing more.
            if (this.m_receiver != null)
                this.m_receiver.Dispose();
            lock (timer)
            {
                timer.Dispose();
            }
        }
        #endregion
    }

    /// <summary>
    /// 异常事件限定类
    /// </summary>
    public class ExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        /// <summary>
        /// 是否取消下载
        /// </summary>
        public bool IsCancel { get; set; }

        public ExceptionEventArgs(Exception exception)
        {
            this.Exception = exception;
        }
    }

    /// <summary>
    /// 状态改变事件限定类
    /// </summary>
    public class StateChangedEventArgs : EventArgs
    {
        public DRAVOFEN.Student.PC.Model.TaskState PreviousState { get; private set; }
        public DRAVOFEN.Student.PC.Model.TaskState CurrentState { get; private set; }

        public StateChangedEventArgs(DRAVOFEN.Student.PC.Model.TaskState previousState, DRAVOFEN.Student.PC.Model.TaskState currentState)
        {
            this.PreviousState = previousState;
            this.CurrentState = currentState;
        }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public long TotalSize { get; set; }

        public long CurrentSize { get; set; }

        /// <summary>
        /// 当前进度
        /// </summary>
        public double CurrentProgress
        {
            // Same rule as DownloadFileTask.CurrentProgress, applied to the sizes copied into
            // these args when the event was raised.
            get
            {
                if (TotalSize != 0)
                {
                    if (this.CurrentSize == TotalSize)
                        return 1;

                    return ((double)this.CurrentSize) / ((double)this.TotalSize);
                }
                return 0;
            }
        }
    }
}

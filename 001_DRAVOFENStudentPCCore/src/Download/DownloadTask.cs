/*
 * Downloads a list of files one after another into memory through ExamManager, identifying each
 * only by its FileType, and reports progress across the whole list. Download blocks until every
 * file has been tried. Each success raises ItemCompletedEvent with its stream, each failure raises
 * ExceptionEvent and moves on to the next file, and CompletedEvent follows the last file either
 * way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Utils;
using System.IO;

namespace DRAVOFEN.Student.PC.Core.Download
{
    public class DownloadTask
    {
        const int BUFFER_SIZE = 1024;

        IEnumerable<RemoteFileInfo> m_Files;

        public DownloadTask(IEnumerable<RemoteFileInfo> fileInfo)
        {
            m_Files = fileInfo;
            // TotalLength is the sum of the declared lengths, fixed at construction, while
            // CurrentLength counts the bytes actually read. The two need not match at the end.
            TotalLength = m_Files.Sum(p => p.Length);
        }

        #region PublicProperty

        public event EventHandler<ExceptionEventArgs> ExceptionEvent;

        public event EventHandler<ProgressChangedEventArgs> ProgressChangedEvent;

        public event EventHandler<ItemCompletedEventArgs> ItemCompletedEvent;

        public event Action CompletedEvent;

        private void OnProgressChangedEvent()
        {
            if (ProgressChangedEvent != null)
                ProgressChangedEvent(this, new ProgressChangedEventArgs()
                {
                    CurrentLength = this.CurrentLength,
                    Length = this.TotalLength
                });
        }

        public long TotalLength
        {
            get;
            private set;
        }

        public long CurrentLength
        {
            get;
            private set;
        }

        #endregion
        
        #region 下载
        public void Download()
        {
            foreach (var FileInfo in m_Files)
            {
                // The handler receives the stream, and Download does not dispose it afterwards. A
                // null stream marks a failed file, which gets no item event.
                MemoryStream ms = InternalDownload(FileInfo.Type);
                if (ms != null)
                {
                    if (ItemCompletedEvent != null)
                    {
                        ItemCompletedEvent(this, new ItemCompletedEventArgs()
                        {
                            FileContent = ms,
                            Type = FileInfo.Type
                        });
                    }
                }
            }

            if (CompletedEvent != null)
                CompletedEvent();
        }

        MemoryStream InternalDownload(FileType Type)
        {
            DownloadFileParam fileParam = new DownloadFileParam()
            {
                FileType = Type
            };
            MemoryStream ms = new MemoryStream();

            try
            {
                using ( Stream m_stream = SingletonClass<ExamManager>.Instance.GetFileStream(fileParam))
                {
                    // Reads in 4,096-byte blocks and raises a progress event after each block.
                    byte[] buff = new byte[BUFFER_SIZE * 4];
                    int len;
                    while ((len = m_stream.Read(buff, 0, BUFFER_SIZE * 4)) > 0)
                    {
                        ms.Write(buff, 0, len);
                        CurrentLength += len;
                        OnProgressChangedEvent();
                    }
                }
                // Rewound, so an ItemCompleted handler reads the file from its start.
                ms.Position = 0;
            }
            catch (Exception ex)
            {
                // The partial buffer is dropped, but bytes already added to CurrentLength stay
                // counted.
                ms.Dispose();
                ms = null;
                if (ExceptionEvent != null)
                    ExceptionEvent(this, new ExceptionEventArgs(ex));
            }

            return ms;
        }

        #endregion
    }

    public class ProgressChangedEventArgs : EventArgs
    {
        public long Length { get; internal set; }

        public long CurrentLength { get; internal set; }

        public double ProgressRate { get; internal set; }
    }

    public class ItemCompletedEventArgs : EventArgs
    {
        public FileType Type { get; set; }

        public Stream FileContent { get; set; }
    }
}

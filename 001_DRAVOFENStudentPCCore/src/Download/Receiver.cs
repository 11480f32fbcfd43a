/*
 * Writes downloaded bytes into a temporary file next to the target and moves it to the target name
 * once complete. DownloadFileTask sets FileTotalSize and FileCurrentSize after construction, then
 * calls Receive for each chunk. Finish, DeleteTempFile and Dispose each close the stream first,
 * and after that Receive refuses data.
 */
using System;
using System.IO;

namespace DRAVOFEN.Student.PC.Core.Download
{
    /// <summary>
    /// Writes into "&lt;name&gt;.dravofen_pc_download" and renames it to the final name only in
    /// Finish.
    /// </summary>
    public class Receiver : IDisposable
    {
        const string UN_FINISHED_FILE_EXTENSION = ".dravofen_pc_download";

        public Receiver(string directoryPath, string fileName)
        {
            this.DirectoryPath = directoryPath;
            this.FileName = fileName;
            this.FilePath = Path.Combine(DirectoryPath, fileName);
            this.TempFileName = fileName + UN_FINISHED_FILE_EXTENSION;
            this.TempFilePath = Path.Combine(DirectoryPath, TempFileName);

            //删除已有的临时文件
            try
            {
                // A leftover temporary file is removed so that writing starts fresh. A failed
                // delete is ignored, and the existing file is then opened as it is.
                if (File.Exists(TempFilePath))
                    File.Delete(TempFilePath);
            }
            catch
            {
            }

            // Shared read/write access lets other handles open the file while it is being written.
            m_fileStream = new FileStream(TempFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);

            m_fileStream.SetLength(this.FileTotalSize);
            m_fileStream.Position = 0;
        }

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName { get;private set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath { get; private set; }

        public string TempFileName { get; private set; }

        public string TempFilePath { get; private set; }

        /// <summary>
        /// 文件保存目录
        /// </summary>
        public string DirectoryPath { get; set; }

        /// <summary>
        /// Total and current size map directly onto the stream's length and position, so setting
        /// the total preallocates or truncates the file, and setting the current size moves the
        /// write point.
        /// </summary>
        public long FileTotalSize
        {
            get { return m_fileStream.Length; }
            set { m_fileStream.SetLength(value); }
        }

        public long FileCurrentSize
        {
            get { return m_fileStream.Position; }
            set { m_fileStream.Position = value; }
        }

        /// <summary>
        /// 文件流
        /// </summary>
        private FileStream m_fileStream;

        public bool Receive(byte[] data, int length)
        {
            // The field is read once into a local so the lock target cannot become null between
            // the check and the lock. The field is checked again inside the lock because
            // DisposeFileStream sets it to null under the same lock.
            FileStream stream = m_fileStream;
            if (stream == null)
                return false;
            lock (stream)
            {
                if (m_fileStream != null)
                {
                    m_fileStream.Write(data, 0, length);
                    return true;
                }
            }
            return false;
        }

        public void Finish()
        {
            DisposeFileStream();

            // The stream is flushed and closed first, so every byte is on disk and no handle is
            // open when the file moves.
            File.Move(this.TempFilePath, this.FilePath);
        }

        public void DeleteTempFile()
        {
            DisposeFileStream();

            // File.Delete does nothing for a missing file, so a second call adds nothing.
            File.Delete(this.TempFilePath);
        }

        private void DisposeFileStream()
        {
            if (m_fileStream != null)
            {
                lock (m_fileStream)
                {
                    if (m_fileStream != null)
                    {
                        m_fileStream.Flush();
                        m_fileStream.Dispose();

                        m_fileStream = null;
                    }
                }
            }
        }

        public void Dispose()
        {
            DisposeFileStream();
        }
    }
}

/*
 * Appends UTF-8 text without a byte-order mark to one file, opened when the Writer is constructed.
 * Each Write encodes, writes and flushes, swallowing any error so logging never throws to callers.
 * Dispose and the finalizer close the stream.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace DRAVOFEN.Logger
{
    public class Writer : IWriter
    {
        private Stream m_Stream;
        private string m_FilePath;
        private Encoding m_Encoding;        

        public Writer(string filePath)
        {
            this.m_FilePath = filePath;
            m_Encoding = new UTF8Encoding(false);
            OpenFile();
        }

        public void OpenFile()
        {
            lock (this)
            {
                if (m_Stream == null)
                {
                    // Shared read and write access lets other writers or processes open the same
                    // file. Moving the position to the end makes new text append to existing
                    // content, and the Synchronized wrapper serializes writes across threads.
                    m_Stream = File.Open(m_FilePath, FileMode.OpenOrCreate,
                        FileAccess.ReadWrite, FileShare.ReadWrite);
                    m_Stream.Position = m_Stream.Length;
                    m_Stream = Stream.Synchronized(m_Stream);
                }
            }
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private static void EmitErrorLine(string message)
        {
            try
            {
                Console.Error.WriteLine(message);
                Trace.WriteLine(message);
            }
            catch { }
        }

        public void Write(string msg)
        {
            try
            {
                if (m_Stream == null)
                    OpenFile();
                var buffer = this.m_Encoding.GetBytes(msg);
                m_Stream.Write(buffer, 0, buffer.Length);
                // Flushing after every message hands the bytes to the operating system at once, as
                // the interface summary describes.
                m_Stream.Flush();
            }
            catch (Exception)
            { }
        }

        public void Dispose()
        {
            try
            {
                m_Stream?.Dispose();
            }
            catch (Exception)
            { }
        }

        ~Writer() { Dispose(); }
    }
}

/*
 * Holds a file's name and its bytes in memory, loaded from a stream or from a ready array. Name,
 * Length and ContentStream are computed from FileName and Content each time they are read.
 */
using System;
using System.IO;

namespace DRAVOFEN.Student.PC.Model
{
    public class FileCache
    {
        public string FileName { get; set; }
        public string Name
        {
            get
            {
                return Path.GetFileName(FileName);
            }
        }
        public byte[] Content { get; set; }
        public int Length
        {
            get
            {
                // Throws NullReferenceException if Content is null, which the byte[] constructor
                // allows.
                return Content.Length;
            }
        }

        public MemoryStream ContentStream
        {
            get
            {
                // Each get returns a new stream at position 0 over Content.
                return new MemoryStream(Content);
            }
        }
        /// <summary>
        /// Sizes the buffer from content.Length, so the stream must report its length. Read is
        /// looped because a single call may return fewer bytes than asked. If the stream ends
        /// early, the unread tail of the buffer stays zero.
        /// </summary>
        public FileCache(string fileName, Stream content)
        {
            if (content == null)
                throw new ArgumentNullException();
            FileName = fileName;
            Content = new byte[content.Length];
            int offset = 0;
            while (offset < Content.Length)
            {
                int read = content.Read(Content, offset, Content.Length - offset);
                if (read <= 0) break;
                offset += read;
            }
        }

        public FileCache(string fileName, byte[] content)
        {
            FileName = fileName;
            Content = content;
        }
    }
}

/*
 * Loads a 7-Zip archive from a file or from a caller's stream. On Init it opens the archive with
 * SevenZipExtractor, using the password when one was given, and extracts every non-directory entry
 * into an in-memory cache keyed by a normalized path. Subclasses hook in through ExtractBefore and
 * ExtractAfter, which Init calls around the extraction, and read entries back through ReadFile.
 * Construction only stores the stream, so Init must run before ReadFile or any subclass content is
 * usable. Dispose releases the working stream and the extractor.
 */
using SevenZip;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 所有压缩包的父类
    /// </summary>
    public abstract class AbstractPackageResolver : IDisposable
    {
        /// <summary>
        /// 压缩包的流
        /// </summary>
        private Stream m_Stream;
        /// <summary>
        /// 文件路径
        /// </summary>
        private string m_FilePath;
        /// <summary>
        /// 解压文件夹的提取器
        /// </summary>
        private SevenZipExtractor m_Extractor = null;
        /// <summary>
        /// 缓存
        /// </summary>
        private Dictionary<string, FileCache> m_FileCache;

        protected SevenZipExtractor Extractor
        {
            get { return m_Extractor; }
        }

        public string Password { get; private set; }

        public AbstractPackageResolver(string filePath, string pwd)
        {
            if (string.IsNullOrWhiteSpace(filePath))
                throw new ArgumentNullException("filePath");
            m_FilePath = filePath;
            // A blank or whitespace password leaves Password null, which makes Init open the
            // archive without one.
            if (!string.IsNullOrWhiteSpace(pwd))
                Password = pwd;

            byte[] filebyte;
            // The file is copied into a byte array and a new stream is built from it. The file
            // itself is closed when these using blocks end, and the resolver works only on the
            // in-memory copy.
            using (var fs = new FileStream(m_FilePath, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(fs))
                {
                    filebyte = sr.BaseStream.stream2byte();
                }
            }

            m_Stream = filebyte.byte2stream();
        }

        public AbstractPackageResolver(Stream stream, string pwd)
        {
            if (stream == null)
                throw new ArgumentNullException();
            if (!string.IsNullOrWhiteSpace(pwd))
                Password = pwd;
            // The given stream is stored as it is and disposed by Dispose, so the caller hands
            // over ownership.
            m_Stream = stream;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public virtual void Init()
        {
            try
            {
                if (string.IsNullOrEmpty(Password))
                {
                    m_Extractor = new SevenZipExtractor(m_Stream);
                }
                else
                {
                    m_Extractor = new SevenZipExtractor(m_Stream, Password);
                }
            }
            catch (SevenZipException ex)
            {
                // Failure to open the archive is rethrown as InvalidPackageException, with the
                // original as inner exception.
                throw new InvalidPackageException(ex.Message, ex);
            }

            // The cache is created before the hooks run, so ExtractAfter overrides can already
            // call ReadFile.
            m_FileCache = new Dictionary<string, FileCache>();
            ExtractBefore();
            ExtractFile();
            ExtractAfter();
        }

        protected virtual void ExtractBefore()
        { }

        protected virtual void ExtractAfter()
        { }

        /// <summary>
        /// 解压所有文件
        /// </summary>
        private void ExtractFile()
        {
            try
            {
                var query = from p in m_Extractor.ArchiveFileData where !p.IsDirectory select p;

                foreach (var file in query)
                {
                    MemoryStream entryStream = new MemoryStream();
                    m_Extractor.ExtractFile(file.Index, entryStream);
                    // Each entry is rewound so the cache holds a stream readable from its start.
                    entryStream.Position = 0;
                    entryStream.Seek(0, SeekOrigin.Begin);
                    FileCache value = new FileCache(file.FileName, entryStream);
                    string key = GetFriendlyPath(file.FileName);
                    // Indexer assignment means that two entries whose names normalize to the same
                    // key, such as A/x.wav and a\x.wav, leave only the later one.
                    m_FileCache[key] = value;
                }
            }
            catch (ExtractionFailedException ex)
            {
                // Extraction failures are reported as a wrong password and other 7-Zip errors as
                // an invalid package; the more specific catch must stay first.
                throw new InvalidPackagePasswordException(ex.Message, ex);
            }
            catch (SevenZipException ex)
            {
                throw new InvalidPackageException(ex.Message, ex);
            }
        }

        /// <summary>
        /// 路径友好化
        /// </summary>
        /// <returns>友好的路径</returns>
        public static string GetFriendlyPath(string path)
        {
            // Example: "Audio/Q1.MP3" becomes "audio\q1.mp3", and null or whitespace gives an
            // empty string. ReadFile applies the same rule, so lookups ignore case and slash
            // direction.
            if (string.IsNullOrWhiteSpace(path))
                return "";
            path = path.ToLower();
            path = path.Replace('/', '\\');
            return path;
        }

        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <returns>文件内容</returns>
        public FileCache ReadFile(string path)
        {
            path = GetFriendlyPath(path);
            FileCache content;
            // A missing key leaves content null, so callers get null rather than an exception;
            // calling this before Init fails because the cache does not exist yet.
            m_FileCache.TryGetValue(path, out content);
            return content;
        }

        public virtual void Dispose()
        {
            m_Stream?.Dispose();
            m_Extractor?.Dispose();
        }
    }
}

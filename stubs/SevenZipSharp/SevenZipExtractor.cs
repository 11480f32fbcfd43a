// Stand-in for SevenZipSharp's SevenZipExtractor (SevenZipSharp and its native 7z library are
// not to be had). It reads zip archives with System.IO.Compression, which decrypts nothing: an
// encrypted entry fails in ExtractFile with ExtractionFailedException, with or without a
// password.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace SevenZip
{
    public sealed class SevenZipExtractor : IDisposable
    {
        private ZipArchive m_Archive;
        private ReadOnlyCollection<ArchiveFileInfo> m_ArchiveFileData;
        private ReadOnlyCollection<string> m_ArchiveFileNames;
        private bool[] m_Encrypted;

        public SevenZipExtractor(Stream archiveStream)
            : this(archiveStream, null)
        {
        }

        public SevenZipExtractor(Stream archiveStream, string password)
        {
            try
            {
                if (!archiveStream.CanSeek)
                {
                    var copy = new MemoryStream();
                    archiveStream.CopyTo(copy);
                    archiveStream = copy;
                }
                archiveStream.Position = 0;
                m_Archive = new ZipArchive(archiveStream, ZipArchiveMode.Read, true);
                var data = new List<ArchiveFileInfo>();
                var names = new List<string>();
                for (int i = 0; i < m_Archive.Entries.Count; i++)
                {
                    // 7-Zip names entries with Windows separators and no trailing one on folders.
                    string fullName = m_Archive.Entries[i].FullName.Replace('/', '\\');
                    bool isDirectory = fullName.EndsWith("\\");
                    string fileName = fullName.TrimEnd('\\');
                    data.Add(new ArchiveFileInfo(i, fileName, isDirectory));
                    names.Add(fileName);
                }
                m_ArchiveFileData = data.AsReadOnly();
                m_ArchiveFileNames = names.AsReadOnly();
                m_Encrypted = ReadEncryptedFlags(archiveStream, data.Count);
            }
            catch (InvalidDataException ex)
            {
                throw new SevenZipException("Invalid archive: open/read error! " + ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new SevenZipException("Invalid archive: open/read error! " + ex.Message, ex);
            }
        }

        public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData
        {
            get { return m_ArchiveFileData; }
        }

        public ReadOnlyCollection<string> ArchiveFileNames
        {
            get { return m_ArchiveFileNames; }
        }

        public void ExtractFile(int index, Stream stream)
        {
            if (m_Encrypted[index])
                throw new ExtractionFailedException("Extraction of \"" + m_ArchiveFileData[index].FileName + "\" failed: the entry is encrypted.", null);
            try
            {
                using (Stream entry = m_Archive.Entries[index].Open())
                {
                    entry.CopyTo(stream);
                }
            }
            // .NET reports bad compressed data as InvalidDataException, Mono as IOException.
            catch (InvalidDataException ex)
            {
                throw new ExtractionFailedException("Extraction of \"" + m_ArchiveFileData[index].FileName + "\" failed: " + ex.Message, ex);
            }
            catch (IOException ex)
            {
                throw new ExtractionFailedException("Extraction of \"" + m_ArchiveFileData[index].FileName + "\" failed: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The central directory ends with a record (signature 0x06054b50) giving its offset; each
        /// of its headers, in the order ZipArchive lists the entries, holds the entry's flags, bit
        /// 0 meaning encrypted.
        /// </summary>
        private static bool[] ReadEncryptedFlags(Stream stream, int count)
        {
            var reader = new BinaryReader(stream, Encoding.UTF8, true);
            long end = stream.Length - 22;
            for (; end > 0; end--)
            {
                stream.Position = end;
                if (reader.ReadUInt32() == 0x06054b50)
                    break;
            }
            stream.Position = end + 16;
            stream.Position = reader.ReadUInt32();
            var flags = new bool[count];
            for (int i = 0; i < count; i++)
            {
                long start = stream.Position;
                stream.Position = start + 8;
                flags[i] = (reader.ReadUInt16() & 1) != 0;
                stream.Position = start + 28;
                int lengths = reader.ReadUInt16() + reader.ReadUInt16() + reader.ReadUInt16();
                stream.Position = start + 46 + lengths;
            }
            return flags;
        }

        public void Dispose()
        {
            m_Archive.Dispose();
        }
    }
}

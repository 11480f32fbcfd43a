// Stand-in for SevenZipSharp's ArchiveFileInfo: one entry of an archive as SevenZipExtractor
// lists it.
namespace SevenZip
{
    public struct ArchiveFileInfo
    {
        public ArchiveFileInfo(int index, string fileName, bool isDirectory)
        {
            Index = index;
            FileName = fileName;
            IsDirectory = isDirectory;
        }

        public int Index { get; private set; }

        public string FileName { get; private set; }

        public bool IsDirectory { get; private set; }
    }
}

// Stand-in for SevenZipSharp's SevenZipCompressor: only SetLibraryPath is called. Archives are
// read in managed code here, so no native 7z library is loaded and the path is not needed.
namespace SevenZip
{
    public class SevenZipCompressor
    {
        public static void SetLibraryPath(string libraryPath)
        {
        }
    }
}

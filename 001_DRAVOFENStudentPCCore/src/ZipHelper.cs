using System;
using System.IO;
using SevenZip;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 压缩帮助类
    /// </summary>
    public class ZipHelper
    {
        private const string SevenZip86LibPath = @"x86\7z.dll";

        private const string SevenZip64LibPath = @"x64\7z.dll";

        public static void Init()
        {
            // Picks the native 7z.dll matching the process bitness, since a 32-bit process cannot
            // load a 64-bit DLL or the reverse; the path is relative to the application base
            // directory.
            var libPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.Is64BitProcess ? SevenZip64LibPath : SevenZip86LibPath);

            SevenZipCompressor.SetLibraryPath(libPath);
        }
    }
}

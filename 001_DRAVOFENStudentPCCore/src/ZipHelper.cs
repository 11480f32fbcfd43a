/*
 * Wraps the SevenZip library. Init points it at the 7z.dll that matches the process bitness, and
 * TryGetEncrypt reads one named entry of an archive as UTF-8 text. Init has to run before any
 * extraction; DRAVOFENServer.Start calls it.
 */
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
            // A 64-bit process loads x64\7z.dll from the application base directory, and a 32-bit
            // process loads x86\7z.dll.
            var libPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Environment.Is64BitProcess ? SevenZip64LibPath : SevenZip86LibPath);

            SevenZipCompressor.SetLibraryPath(libPath);
        }

        /// <summary>
        /// 读取包中指定文件的文本（UTF-8），文件不存在时返回 false
        /// </summary>
        public static bool TryGetEncrypt(string packagePath, string entryName, out string content)
        {
            content = string.Empty;
            using (var stream = File.OpenRead(packagePath))
            using (var extractor = new SevenZipExtractor(stream))
            {
                // The entry name must equal an archive path exactly as listed; IndexOf gives -1
                // when it is absent, and content then stays empty.
                var index = extractor.ArchiveFileNames.IndexOf(entryName);
                if (index < 0)
                    return false;
                using (var entry = new MemoryStream())
                {
                    extractor.ExtractFile(index, entry);
                    content = System.Text.Encoding.UTF8.GetString(entry.ToArray());
                }
            }
            return true;
        }
    }
}

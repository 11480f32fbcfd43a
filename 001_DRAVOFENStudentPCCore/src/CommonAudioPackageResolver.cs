/*
 * A resolver for shared audio packages that adds no hooks, so Init caches every entry and requires
 * no particular file. The Create methods only call the matching constructor, and Init is still
 * needed before ReadFile.
 */
using System.IO;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 公共音频resolver
    /// </summary>
    public class CommonAudioPackageResolver : AbstractPackageResolver
    {
        public CommonAudioPackageResolver(Stream stream, string pwd)
            : base(stream, pwd)
        { }

        public CommonAudioPackageResolver(string filePath, string pwd = null)
            : base(filePath, pwd)
        { }

        public static CommonAudioPackageResolver Create(Stream stream, string pwd = null)
        {
            return new CommonAudioPackageResolver(stream, pwd);
        }

        public static CommonAudioPackageResolver Create(string filePath, string pwd = null)
        {
            return new CommonAudioPackageResolver(filePath, pwd);
        }
    }
}

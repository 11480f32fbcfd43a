/*
 * Describes a remote file by key, name, URL, MD5, file type and length.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    public class RemoteFileInfo
    {
        /// <summary>
        /// 资源ID
        /// </summary>
        public string Key { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Md5 { get; set; }
        public FileType Type { get; set; }
        public long Length { get; set; }
        /// <summary>
        /// Create sets only the name, length and type, so Key, Url and Md5 stay null until they are
        /// assigned.
        /// </summary>
        public static RemoteFileInfo Create(string name, long length, FileType type)
        {
            return new RemoteFileInfo()
            {
                Name = name,
                Length = length,
                Type = type
            };
        }
    }
}

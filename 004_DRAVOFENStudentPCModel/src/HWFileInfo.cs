/*
 * Pairs a downloaded file's relative path in Url with its FileType.
 */
using System;

namespace DRAVOFEN.Student.PC.Model
{
    /// <summary>
    /// 记录下载之后的相对路径和资源类型
    /// </summary>
    public class HWFileInfo
    {
        public string Url { get; set; }
        public FileType Type { get; set; }
    }
}

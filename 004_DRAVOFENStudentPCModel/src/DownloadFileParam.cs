/*
 * Carries the FileType that selects which kind of file to download.
 */
namespace DRAVOFEN.Student.PC.Model
{
    public class DownloadFileParam
    {
        public FileType FileType { get; set; }
    }
}

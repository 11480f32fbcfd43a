// Stand-in for the API server's request context: the session the call's sid cookie names, the
// student bound to it at login, and the server's own address for the URLs it hands out.
using System;
using System.IO;
using DRAVOFEN.Student.PC.Core.ApiClient;

namespace ApiServer
{
    public class Call
    {
        public ServerState State { get; set; }

        public Content Content { get; set; }

        public Session Session { get; set; }

        public Student Student { get; set; }

        /// <summary>
        /// The server's root address as the client reached it, ending in "/".
        /// </summary>
        public string BaseUrl { get; set; }

        /// <summary>
        /// The folder of the files students hand in (recordings, attachments).
        /// </summary>
        public string FilesDir { get; set; }

        public Student Me
        {
            get
            {
                if (Student == null)
                    throw new ServerError(ProtocolError.认证不成功, "请先登录");
                return Student;
            }
        }

        public string Url(string relative)
        {
            return string.IsNullOrEmpty(relative) ? string.Empty : BaseUrl + relative;
        }

        /// <summary>
        /// The address of a file a student handed in.
        /// </summary>
        public string UserFileUrl(string file)
        {
            return string.IsNullOrEmpty(file) ? string.Empty : BaseUrl + ApiHost.USER_FILES + file;
        }

        /// <summary>
        /// Keeps a handed-in file and gives its stored name.
        /// </summary>
        public string SaveFile(byte[] data, string ext)
        {
            Directory.CreateDirectory(FilesDir);
            var name = Guid.NewGuid().ToString() + ext;
            File.WriteAllBytes(Path.Combine(FilesDir, name), data);
            return name;
        }

        public byte[] LoadFile(string name)
        {
            var path = Path.Combine(FilesDir, Path.GetFileName(name ?? string.Empty));
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}

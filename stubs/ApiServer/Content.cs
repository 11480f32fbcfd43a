// Stand-in for the API server's content store: papers, word and text packages, read-aloud items
// and their media, kept as folders under data/. A package is served as a zip built from its
// folder (exam.json at the root, as the client's resolvers read it); the server reads the same
// exam.json through the client's own package classes to mark answers and build results.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using Newtonsoft.Json;

namespace ApiServer
{
    /// <summary>
    /// A read-aloud package: the items the client gets from getReadPackage, their audio files
    /// lying beside this read.json.
    /// </summary>
    public class ReadPackage
    {
        public string Title { get; set; }
        public string SymbolID { get; set; }
        public List<ReadContentItem> Items { get; set; } = new List<ReadContentItem>();
    }

    public class Content
    {
        private const string PACKAGES = "packages";
        private const string SERVER_ONLY_FILE = "read.json";

        private readonly Dictionary<string, object> m_Cache = new Dictionary<string, object>();

        public Content(string dataDir)
        {
            DataDir = dataDir;
        }

        public string DataDir { get; private set; }

        public PaperInfo Paper(Guid contentId)
        {
            return Document<PaperInfo>(contentId, "exam.json");
        }

        public TextPaperInfo Text(Guid contentId)
        {
            return Document<TextPaperInfo>(contentId, "exam.json");
        }

        public WordPaperInfo Word(Guid contentId)
        {
            return Document<WordPaperInfo>(contentId, "exam.json");
        }

        public ReadPackage Read(Guid contentId)
        {
            return Document<ReadPackage>(contentId, SERVER_ONLY_FILE);
        }

        private T Document<T>(Guid contentId, string file) where T : class
        {
            var key = contentId + "/" + file + "/" + typeof(T).Name;
            lock (m_Cache)
            {
                if (!m_Cache.TryGetValue(key, out var doc))
                {
                    var path = Path.Combine(DataDir, PACKAGES, contentId.ToString(), file);
                    if (!File.Exists(path))
                        throw ServerError.NotFound("内容");
                    m_Cache[key] = doc = JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
                }
                return (T)doc;
            }
        }

        /// <summary>
        /// The zip of a folder under data/ ("packages/&lt;id&gt;" or "common/&lt;id&gt;"), or null
        /// when there is no such folder.
        /// </summary>
        public byte[] Zip(string folder)
        {
            var dir = Resolve(folder);
            if (dir == null || !Directory.Exists(dir))
                return null;
            var key = "zip:" + folder.ToLowerInvariant();
            lock (m_Cache)
            {
                if (m_Cache.TryGetValue(key, out var zip))
                    return (byte[])zip;
                using (var ms = new MemoryStream())
                {
                    using (var archive = new ZipArchive(ms, ZipArchiveMode.Create, true))
                    {
                        foreach (var file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(p => p, StringComparer.Ordinal))
                        {
                            var name = file.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                            if (name == SERVER_ONLY_FILE)
                                continue;
                            using (var entry = archive.CreateEntry(name).Open())
                            {
                                var bytes = File.ReadAllBytes(file);
                                entry.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                    m_Cache[key] = zip = ms.ToArray();
                    return (byte[])zip;
                }
            }
        }

        /// <summary>
        /// A file under data/, or null when the path is not one.
        /// </summary>
        public byte[] ReadFile(string relative)
        {
            var path = Resolve(relative);
            return path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// The file behind an address the server hands out under files/: media/&lt;name&gt; or
        /// content/&lt;content id&gt;/&lt;name&gt; (a file of a package); null for any other.
        /// </summary>
        public byte[] Served(string path)
        {
            var lower = path.ToLowerInvariant();
            if (lower.StartsWith("files/media/"))
                return ReadFile("media/" + path.Substring("files/media/".Length));
            if (lower.StartsWith("files/content/"))
                return ReadFile(PACKAGES + "/" + path.Substring("files/content/".Length));
            return null;
        }

        /// <summary>
        /// The length in seconds of an audio file of a package, 0 when it has none.
        /// </summary>
        public double PackageAudioSeconds(Guid contentId, string file)
        {
            if (string.IsNullOrEmpty(file))
                return 0;
            var data = ReadFile(PACKAGES + "/" + contentId + "/" + file);
            return data == null ? 0 : Scoring.AudioSeconds(data);
        }

        private string Resolve(string relative)
        {
            var parts = relative.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Any(p => p == ".." || p == "."))
                return null;
            return Path.Combine(new[] { DataDir }.Concat(parts).ToArray());
        }
    }
}

// Stand-in for the upload service's form reader: splits the multipart/form-data body the client's
// UpFileManager sends (one part per ticket parameter, then the part named "file").
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ApiServer
{
    public class Multipart
    {
        public Dictionary<string, string> Fields { get; } = new Dictionary<string, string>();

        public string FileName { get; private set; }

        public byte[] File { get; private set; }

        public static Multipart Parse(HttpListenerRequest request)
        {
            var result = new Multipart();
            var match = Regex.Match(request.ContentType ?? string.Empty, "boundary=\"?([^\";]+)\"?", RegexOptions.IgnoreCase);
            if (!match.Success)
                return result;
            byte[] body;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                body = ms.ToArray();
            }
            var delimiter = Encoding.ASCII.GetBytes("--" + match.Groups[1].Value);
            var starts = new List<int>();
            for (int i = IndexOf(body, delimiter, 0); i >= 0; i = IndexOf(body, delimiter, i + delimiter.Length))
                starts.Add(i);
            for (int n = 0; n + 1 < starts.Count; n++)
            {
                int begin = starts[n] + delimiter.Length + 2;
                int end = starts[n + 1] - 2;
                int headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), begin);
                if (headerEnd < 0 || headerEnd > end)
                    continue;
                var headers = Encoding.UTF8.GetString(body, begin, headerEnd - begin);
                var content = body.Skip(headerEnd + 4).Take(end - headerEnd - 4).ToArray();
                var name = Regex.Match(headers, "(?<![a-z])name=\"?([^\";\r\n]*)\"?").Groups[1].Value;
                var file = Regex.Match(headers, "filename=\"?([^\";\r\n]*)\"?");
                if (file.Success)
                {
                    result.FileName = file.Groups[1].Value;
                    result.File = content;
                }
                else
                {
                    result.Fields[name] = Encoding.UTF8.GetString(content);
                }
            }
            return result;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int k = 0;
                while (k < pattern.Length && data[i + k] == pattern[k])
                    k++;
                if (k == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}

/*
 * Extension helpers that read a stream's remaining bytes into an array, Base64 text or a
 * lower-case hex MD5, and wrap a byte array back into a readable stream.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace DRAVOFEN.Utils
{
    public static class StreamExtensions
    {
        /// <summary>
        /// The stream's content from its current position, as Base64.
        /// </summary>
        public static string GetBase64String(this Stream stream)
        {
            return Convert.ToBase64String(stream.stream2byte());
        }

        public static byte[] stream2byte(this Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                // CopyTo starts at the current position and leaves the stream at its end, so a
                // second call on the same stream returns an empty array.
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public static Stream byte2stream(this byte[] bytes)
        {
            return new MemoryStream(bytes);
        }

        /// <summary>
        /// Lower-case hex MD5 of the stream's content.
        /// </summary>
        public static string GetMd5HashFromStream(this Stream stream)
        {
            // ComputeHash also reads from the current position; BitConverter gives pairs such as
            // "0A-FF", so dropping the dashes leaves 32 hex characters.
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }
    }
}

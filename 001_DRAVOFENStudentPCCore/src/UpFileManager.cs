/*
 * Uploads a file stream as a multipart form POST and returns the token from the JSON reply. Upload
 * checks the parameters and the storage target, then passes to HttpPostDataOSS. HttpPostDataOSS
 * fills in a default file name and has BuildMultipartContent assemble the form fields followed by
 * the file part. It blocks on the request and reads the reply. A failed HTTP status returns an
 * empty string rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 文件上传管理
    /// </summary>
    public class UpFileManager : SingletonClass<UpFileManager>
    {
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string Upload(UpFileParam param)
        {
            // A missing parameter object or stream returns an empty string and sends nothing.
            if (param == null || param.FileStream == null)
            {
                return string.Empty;
            }
            // Only Default, ALY_OSS and ALY_NLS are accepted, and any other target throws
            // NotSupportedException.
            if (param.UploadTarget == StorageTypeEnum.Default || param.UploadTarget == StorageTypeEnum.ALY_OSS || param.UploadTarget == StorageTypeEnum.ALY_NLS)
            {
                return HttpPostDataOSS(param);
            }
            throw new NotSupportedException("不支持的上传目标");
        }

        /// <summary>
        /// Callable directly, but unlike Upload it does no null checks on param or its stream.
        /// </summary>
        public string HttpPostDataOSS(UpFileParam param)
        {
            // 1000 * 60 * 10 = 600000 ms, a ten-minute timeout for large uploads.
            var timeOut = 1000 * 60 * 10;
            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMilliseconds(timeOut);
                client.DefaultRequestHeaders.Add("Accept", "*/*");
                // A missing name is replaced in the caller's param object, for example
                // "3f2a…-….wav", so the caller sees the generated name afterwards.
                if (string.IsNullOrEmpty(param.Filename))
                {
                    param.Filename = string.Format("{0}.wav", Guid.NewGuid());
                }

                var multipartContent = this.BuildMultipartContent(param.MultipartParams, param.Filename, param.FileStream);
                // .Result blocks the calling thread until the response arrives. The response is
                // disposed when the method returns.
                using var response = client.PostAsync(param.UploadUrl, multipartContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    using (var stream =  response.Content.ReadAsStreamAsync().Result)
                    {
                        using (var sr = new StreamReader(stream, System.Text.Encoding.UTF8))
                        {
                            // Only the token field is read from the JSON reply body.
                            var result = JsonConvert.DeserializeAnonymousType(sr.ReadToEnd(), new { token = string.Empty });
                            return result.token;
                        }
                    }
                }
                // Any non-success status code gives an empty string.
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds a form-data body in which the string fields come first and the file part comes
        /// last.
        /// </summary>
        private MultipartContent BuildMultipartContent(Dictionary<string, string> requestArgs, string fileName, Stream fileStream)
        {
            var boundaryStr = Guid.NewGuid().ToString();
            var boundaryHeaderValue = new NameValueHeaderValue("boundary", boundaryStr);
            var content = new MultipartContent("form-data", boundaryStr);
            // Replaces the boundary parameter that the MultipartContent constructor set, so the
            // Content-Type header carries the plain GUID boundary.
            content.Headers.ContentType.Parameters.Clear();
            content.Headers.ContentType.Parameters.Add(boundaryHeaderValue);
            // requestArgs must not be null, since its Keys are read directly. Each value is sent
            // as UTF-8 bytes under its quoted key name.
            foreach (var key in requestArgs.Keys)
            {
                var formData = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(requestArgs[key]));
                formData.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + key + "\"" };
                content.Add(formData);
            }
            // The stream goes out as the part named "file", with the file name quoted. The stream
            // is read when the request is sent, not here.
            var fileContent = new StreamContent(fileStream);
            fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
            {
                Name = "\"file\"",
                FileName = "\"" + fileName + "\""
            };
            content.Add(fileContent);
            return content;
        }
    }
}

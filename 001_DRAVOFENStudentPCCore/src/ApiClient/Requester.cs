/*
 * Performs one HTTP exchange per Do call and keeps its outcome in properties instead of throwing:
 * StatusCode, ResponseContent, a parsed ApiError for status 440, or the caught Exception. Client
 * reuses one instance across retries and reads these properties after each call, so Do clears them
 * before sending. JSON is used both ways through Newtonsoft, the session id travels as a cookie,
 * and each request closes its connection.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class Requester
    {
        /// <summary>
        /// 服务端返回给客户端指示给定项为自定义的。
        /// </summary>
        private const HttpStatusCode CUSTOM_ERROR_CODE = (HttpStatusCode)440;

        private const int COUNT_LIMIT = 100;

        /// <summary>
        /// 请求超时时间。
        /// </summary>
        public int Timeout { get; set; } = 50000;

        /// <summary>
        /// 获取或设置服务端根Uri。
        /// </summary>
        public Uri RootUri { get; set; }

        /// <summary>
        /// 获取或设置 服务端会话Id
        /// </summary>
        public string SessionId { get; set; }

        /// <summary>
        /// 获取当次请求到服务端获取到的"响应正文"。
        /// </summary>
        public string ResponseContent { get; private set; }

        /// <summary>
        /// 获取或设置 转换状态时发生的异常。
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// 获取或设置 错误响应。
        /// </summary>
        public ApiError Error { get; private set; }

        /// <summary>
        /// 获取错误Http状态码
        /// </summary>
        public HttpStatusCode? StatusCode { get; private set; }

        public T Do<T>(IRequest<T> param) where T : new()
        {
            if (param == null)
                throw new ArgumentNullException("param");

            // Validation, URI building and request creation run outside the try block, so their
            // exceptions, such as CustomException for a missing RootUri, reach the caller instead
            // of landing in Exception and being retried.
            param.AssertValid();

            // 根据请求信息组成请求
            var uri = GetUri(param);

            // 创建请求
            var req = CreateWebRequest(uri, param.GetRequestMethod());

            T ret = default(T);
            // Cleared before sending because the same instance is reused across retries, and
            // Client treats a non-null Exception as failure.
            Exception = null;
            Error = null;
            StatusCode = null;
            ResponseContent = null;

            try
            {
                // 根据请求方式，写入请求参数并获取响应内容
                if (param.GetRequestMethod() == HttpMethod.POST)
                    WriteRequestBody(req, param);
                using (HttpWebResponse response = (HttpWebResponse)req.GetResponse())
                {
                    StatusCode = response.StatusCode;
                    // A 204 leaves ResponseContent empty for this call.
                    if (StatusCode != HttpStatusCode.NoContent)
                        ResponseContent = ReadResponseAsString(response, System.Text.Encoding.UTF8);
                }

                // For EmptyResponse the body is never parsed and the result stays default; any
                // other type falls back to new T() on an empty or null body, so a successful call
                // never returns null.
                if (!typeof(T).Equals(typeof(EmptyResponse)))
                {
                    if (!string.IsNullOrEmpty(ResponseContent))
                        ret = JsonConvert.DeserializeObject<T>(ResponseContent);
                    if (ret == null)
                        ret = new T();
                }
            }
            catch (WebException webEx)
            {
                try
                {
                    // A 440 response becomes Error with Exception left null, so Client neither
                    // retries nor raises exception events for it; other HTTP errors, timeouts and
                    // failed connections are kept as Exception, as is a 440 body that cannot be
                    // read or parsed.
                    if (!TryResolveCustomError(webEx))
                        Exception = webEx;
                }
                catch (Exception resolveEx)
                {
                    Exception = resolveEx;
                }
            }
            catch (Exception e)
            {
                // Anything else, including a JSON body that does not match T, is kept rather than
                // thrown.
                Exception = e;
            }
            return ret;
        }

        /// <summary>
        /// 获取Uri 子路径
        /// </summary>
        private Uri GetUri(IRequest request)
        {
            // A path without '?' becomes path?q, where q is what WebUtils.BuildQuery returns; a
            // path containing '?' after its first character becomes path&q.
            var uriStr = request.GetApiPath();
            IDictionary<string, string> query = request.GetQueryParam();
            if (query != null && query.Count > 0)
            {
                var queryStr = WebUtils.BuildQuery(query);

                // 如果请求URI带问号，就用&和连接URI路径和参数
                char delimiters = uriStr.IndexOf("?") > 0 ? '&' : '?';
                uriStr = uriStr + delimiters + queryStr;
            }

            if (RootUri == null)
            {
                throw new CustomException("无法连接到服务器，请稍后再试！");
            }
            // Relative resolution keeps the root's path only up to its last '/': a root path of
            // /app/ gives /app/api/..., but /app gives /api/..., because its last segment is
            // replaced.
            return new Uri(RootUri, uriStr);
        }

        /// <summary>
        /// 创建 web 请求
        /// </summary>
        private HttpWebRequest CreateWebRequest(Uri uri, HttpMethod method)
        {
            var req = (HttpWebRequest)WebRequest.Create(uri);
            // Turns off the 100-continue handshake on the shared service point, so POST bodies go
            // out without waiting for an interim reply; KeepAlive false closes the connection
            // after each exchange.
            req.ServicePoint.Expect100Continue = false;
            req.Method = method.ToString();
            req.KeepAlive = false;
            req.Timeout = this.Timeout;
            req.ContentType = "application/json;charset=utf-8";
            req.Accept = "application/json;charset=UTF-8";
            var sessionId = this.SessionId;
            if (!string.IsNullOrEmpty(sessionId))
            {
                // Omitted while the session id is empty, as for the session-creation request
                // Client sends before it has one.
                req.Headers.Add("Cookie", string.Format("sid={0}", sessionId));
            }
            return req;
        }

        /// <summary>
        /// 写请求参数
        /// </summary>
        private void WriteRequestBody(HttpWebRequest req, IRequest param)
        {
            // Serializes the whole request object, so every public non-ignored property of a
            // request subclass becomes a JSON field.
            var buff = System.Text.Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(param));
            using (var reqStream = req.GetRequestStream())
            {
                reqStream.Write(buff, 0, buff.Length);
            }
        }

        /// <summary>
        /// 尝试 转换 自定义错误。
        /// </summary>
        /// <param name="ex">异常对象。</param>
        private bool TryResolveCustomError(WebException ex)
        {
            // The error response is closed whatever its status, so it does not keep its
            // connection.
            using HttpWebResponse response = (HttpWebResponse)ex.Response;

            if (response != null)
            {
                // Only status 440 is read as an ApiError; other error statuses still record
                // StatusCode so exception handlers can inspect it.
                StatusCode = response.StatusCode;
                if (StatusCode == CUSTOM_ERROR_CODE)
                {
                    ResponseContent = ReadResponseAsString(response, System.Text.Encoding.UTF8);
                    Error = JsonConvert.DeserializeObject<ApiError>(ResponseContent);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取文本响应流作为字符串。
        /// </summary>
        /// <param name="rsp"> Http 响应。</param>
        /// <param name="encoding">字符编码。</param>
        private string ReadResponseAsString(HttpWebResponse rsp, System.Text.Encoding encoding)
        {
            Stream responseStream = null;
            StreamReader streamReader = null;

            try
            {
                responseStream = rsp.GetResponseStream();
                streamReader = new StreamReader(responseStream, encoding);
                return streamReader.ReadToEnd();
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();
                if (responseStream != null)
                    responseStream.Close();
            }
        }
    }
}

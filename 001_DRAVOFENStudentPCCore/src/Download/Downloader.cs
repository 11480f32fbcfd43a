/*
 * Streams an HTTP response body, optionally limited to a byte range, to subscribers in chunks of
 * up to 4096 bytes. A caller sets Url and the From/To range, then calls Init to send the request
 * and keep the response. The caller may then read the attachment name and length from that
 * response. Download pushes the body through DataReceiveEvent until the stream ends or until Stop
 * sets the shared stop flag, and Dispose stops the loop and closes the response.
 */
using System;
using System.IO;
using System.Net;

namespace DRAVOFEN.Student.PC.Core.Download
{
    public class Downloader:IDisposable
    {
        public class DataReceiveEventArgs : EventArgs
        {
            public int Length { get; set;}

            public byte[] Data { get; set;}
        }

        public delegate void DataReceiveEventHandler(Downloader sender, DataReceiveEventArgs e);

        public event DataReceiveEventHandler DataReceiveEvent;

        /// <summary>
        /// Set by Stop and Dispose and read by the Download loop between reads. No shown code
        /// resets it, so once an instance is stopped it does not deliver chunks again.
        /// </summary>
        private bool isStop = false;

        private const int BUFFER_SIZE = 4096;

        public HttpWebRequest Request { get; set;}

        public HttpWebResponse Response { get; set; }

        /// <summary>
        /// 其实字节
        /// </summary>
        public long From { get; set; }

        /// <summary>
        /// 结束字节
        /// </summary>
        public long To { get; set; }

        public string Url { get; set; }

        public bool Init()
        {
            if (string.IsNullOrEmpty(Url))
            {
                throw new ArgumentException();
            }
            Request = null;

            // A retry closes the response of the attempt before it.
            Response?.Close();
            Response = null;

            Request = (HttpWebRequest)WebRequest.Create(Url);

            // A To of zero or less asks for everything from From to the end, as "bytes=1000-".
            // Otherwise both ends go into the header, as "bytes=1000-1999", and HTTP counts To as
            // included.
            if (To <= 0)
            {
                Request.AddRange("bytes",
                                 From);
            }
            else
            {
                Request.AddRange("bytes",
                                 From,
                                 To);
            }

            // GetResponse sends the request and blocks until the headers arrive. An HTTP error
            // status comes back as a WebException, not as a false return.
            Response = (HttpWebResponse)Request.GetResponse();

            if (Response != null)
            {
                 return true;
            }
            return false;
        }

        public void Stop()
        {
            isStop = true;
        } 

        /// <summary>
        /// 从程序接收的一个Header头中获取文件名
        /// </summary>
        /// <returns></returns>
        public string GetAttachmentName()
        {
            if (Response == null)
            {
                throw new NotSupportedException("尚未初始化");
            }

            var header = Response.Headers["Content-Disposition"];
            if (header != null)
            {
                // The name is everything after the last "filename=" in the header, taken as it is,
                // so any quotes around the name stay in the result.
                return header.Substring(header.LastIndexOf("filename=") + 9);
            }
            return String.Empty;
        }

        /// <summary>
        /// 获取文件大小（不是响应包体大小）
        /// </summary>
        /// <returns></returns>
        public long GetContentLength()
        {
            // Needs Init to have run first. It reports the response's Content-Length, and the
            // framework gives -1 when that header is absent.
            return Response.ContentLength;
        }

        public bool IsCancel { get; private set;}

        public void Download()
        {
            try
            {
                using (var input = Response.GetResponseStream())
                {
                    // The same buffer is reused for every chunk, so a handler must copy Data
                    // during the event call. Length tells how many leading bytes are valid, for
                    // example 1500 of 4096 after a short read.
                    var buffer = new byte[BUFFER_SIZE];

                    var cSize = input.Read(buffer, 0, buffer.Length);

                    while (!isStop && cSize > 0)
                    {
                        if (isStop)
                        {
                            return;
                        }
                        OnDataReceiveEvent(buffer, cSize);
                        cSize = input.Read(buffer, 0, buffer.Length);
                    }
                }
            }
            catch (Exception e)
            {
                // Once Stop has been called, a failing read ends quietly. Any error raised before
                // that reaches the caller.
                if (!isStop)
                {
                    throw e;
                }
            }
        }

        private void OnDataReceiveEvent(byte[] data, int length)
        {
            // Runs on the thread that called Download. With no subscribers, each chunk is read and
            // then dropped.
            if (DataReceiveEvent != null)
            {
                var args = new DataReceiveEventArgs()
                               {
                                   Data = data,
                                   Length = length
                               };
                DataReceiveEvent(this, args);
            }
        }

        public void Dispose()
        {
            // Stop comes first, so a loop still running elsewhere ends at its next check.
            // Exceptions from closing are swallowed, so disposal does not throw.
            Stop();
            try
            {
                if(Response != null)
                    Response.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}

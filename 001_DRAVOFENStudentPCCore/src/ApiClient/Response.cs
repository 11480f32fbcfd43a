/*
 * Wraps the outcome of one request. Create copies the data and the requester's error and exception
 * into a typed response, and HasError is true when either of these is set. Data is copied as
 * given, even when an error is recorded. The implicit conversion lets a response stand where its
 * data type is expected, and a null response gives default(T).
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 请求的响应：服务端返回的数据，或 440 错误、传输异常之一
    /// </summary>
    public class Response
    {
        /// <summary>
        /// 由请求结果创建响应
        /// </summary>
        public static Response<T> Create<T>(T data, Requester requester)
        {
            // A null requester leaves Error and Exception null, so the response reports no error.
            return new Response<T>
            {
                Data = data,
                Error = requester?.Error,
                Exception = requester?.Exception
            };
        }
    }

    /// <summary>
    /// 请求的响应
    /// </summary>
    public class Response<T> : Response
    {
        /// <summary>
        /// 响应数据，请求失败时为默认值
        /// </summary>
        public T Data { get; set; }

        /// <summary>
        /// 服务端返回的错误（HTTP 440）
        /// </summary>
        public ApiError Error { get; set; }

        /// <summary>
        /// 请求过程中发生的异常
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// 是否有错误
        /// </summary>
        public bool HasError
        {
            get { return Error != null || Exception != null; }
        }

        public static implicit operator T(Response<T> response)
        {
            return response == null ? default(T) : response.Data;
        }
    }
}

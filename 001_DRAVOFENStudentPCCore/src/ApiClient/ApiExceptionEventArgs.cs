/*
 * Carries a failed request to the request-exception handlers: the exception, the request object,
 * the response body and the HTTP status code. A handler marks the failure observed and picks what
 * the client does next: cancel, retry or throw. OpeError and RequestRetry share the values of
 * Cancel and Retry, so a switch cannot list both names of a pair.
 */
using System;
using System.Net;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 请求异常的处理程序
    /// </summary>
    public delegate void RequestExceptionHandler(Client sender, ApiExceptionEventArgs e);

    /// <summary>
    /// 异常处理后客户端的操作。OpeError 与 Cancel、RequestRetry 与 Retry 同值。
    /// </summary>
    public enum ExceptionOperation
    {
        Cancel,
        Retry,
        Throw,
        OpeError = Cancel,
        RequestRetry = Retry
    }

    /// <summary>
    /// 请求发生异常时的事件参数
    /// </summary>
    public class ApiExceptionEventArgs : EventArgs
    {
        public Exception Exception { get; set; }

        public IRequest RequestObject { get; set; }

        public string ResponseBody { get; set; }

        public HttpStatusCode? StatusCode { get; set; }

        /// <summary>
        /// 是否已被处理，已处理后不再交给后续处理程序
        /// </summary>
        public bool IsObserved { get; private set; }

        /// <summary>
        /// 客户端接下来的操作
        /// </summary>
        public ExceptionOperation Operation { get; set; }

        /// <summary>
        /// Sets the flag and the operation in one call, so a handler cannot mark a failure observed
        /// without choosing an operation.
        /// </summary>
        public void SetObserved(ExceptionOperation operation)
        {
            IsObserved = true;
            Operation = operation;
        }
    }
}

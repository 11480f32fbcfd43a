/*
 * Base for API requests: each subclass supplies its relative path and, where needed, a GET method
 * or query parameters, and Requester serializes the request object itself as the JSON body for
 * POST. Newtonsoft writes public properties, so RetryCount travels in POST bodies too, while
 * JsonIgnore keeps ErrorHandler out.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 抽象的请求
    /// </summary>
    public abstract class AbstractRequest<T> : IRequest<T>, IRequest where T : new()
    {
        /// <summary>
        /// 获取请求的API（相对）路径
        /// </summary>
        public abstract string GetApiPath();

        /// <summary>
        /// 进行请求内容的校验，检验不通过时会抛出异常 <see cref="CustomException"/>
        /// </summary>
        public virtual void AssertValid()
        {

        }

        /// <summary>
        /// 获取重试次数
        /// </summary>
        public int RetryCount { get; set; } = 3;

        /// <summary>
        /// 获取当前请求的错误处理器
        /// </summary>
        [JsonIgnore]
        public RequestErrorHandler ErrorHandler { get; set; } = new RequestErrorHandler();

        /// <summary>
        /// 获取与当前请求相关的所有错误处理集合。
        /// </summary>
        public virtual IList<IApiErrorHandler> GetErrorHandlers()
        {
            return new List<IApiErrorHandler>();
        }

        public virtual RequestErrorHandler GetErrorHandler()
        {
            // By default each request object gets its own handler instance, so handlers registered
            // through it affect only this request.
            return this.ErrorHandler;
        }


        /// <summary>
        /// 获取请求参数集
        /// </summary>
        /// <remarks>如果使用HTTP请求 在此添加对应的请求参数</remarks>
        public virtual IDictionary<string, string> GetQueryParam()
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// 获取该请求的HTTP方法
        /// </summary>
        public virtual HttpMethod GetRequestMethod()
        {
            // POST unless overridden; GET requests send no body, so their data must go through
            // GetQueryParam.
            return HttpMethod.POST;
        }
    }
}

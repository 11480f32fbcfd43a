using System.Collections.Generic;
using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public interface IRequest<T> : IRequest
    {
        /// <summary>
        /// 获取与本次请求相关的错误处理...
        /// </summary>
        new RequestErrorHandler ErrorHandler{ get;set; }
     }

    public interface IRequest
    { 
        /// <summary>
        /// 获取 <see cref="DRAVOFEN.Student.PC.Core.ApiClient.IRequest<T>.ErrorHandler"/> 中的所有子项。
        /// </summary>
        IList<IApiErrorHandler> GetErrorHandlers();
        /// <summary>
        /// 获取与当前请求相关的错误处理。
        /// </summary>
        RequestErrorHandler GetErrorHandler();

        /// <summary>
        /// 读/写 最大重试次数
        /// </summary>
        int RetryCount { get; set; }

        /// <summary>
        /// 获取请求的API （相对）路径
        /// </summary>
        string GetApiPath();

        /// <summary>
        /// 获取请求的HTTP方法
        /// </summary>
        HttpMethod GetRequestMethod();

        /// <summary>
        /// 获取请求的HTTP参数。
        /// </summary>
        IDictionary<string, string> GetQueryParam();

        /// <summary>
        /// 在请求开始之前调用，子类重写该方法，进行对请求参数的校验，验证不通过时抛出 <see cref="CustomException"/>
        /// </summary>
        void AssertValid();
    }
}

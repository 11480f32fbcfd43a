namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 处理服务端返回的错误（HTTP 440）
    /// </summary>
    public interface IApiErrorHandler
    {
        /// <summary>
        /// 是否处理该错误码
        /// </summary>
        bool CanHandle(ProtocolError errorCode);

        /// <summary>
        /// 处理错误，处理完成后设置 <see cref="ApiError.IsTreated"/> 可阻止后续处理器
        /// </summary>
        void Handle<T>(IRequest<T> request, ApiError error) where T : new();
    }
}

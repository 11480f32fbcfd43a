/*
 * Shortcuts that send a request through Client.Instance, optionally after adding handlers to the
 * request's own error handler.
 */
using System;
namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public static class Expansion
    {
        public static Response<T> Do<T>(this IRequest<T> req) where T : new()
        {
            return Client.Instance.Request(req);
        }
        public static Response<T> SilentDo<T>(this IRequest<T> req) where T : new()
        {
            // Added last, this handler runs first and cancels, so failures return a Response
            // instead of throwing or retrying; it stays registered on the request object.
            req.GetErrorHandler().RegisterExceptionHandlers((o, e) => { e.SetObserved(ExceptionOperation.Cancel); });
            return Client.Instance.Request(req);
        }

        public static void Do<T>(this IRequest<T> req, Action<Response<T>> action) where T : new()
        {
            var response = Client.Instance.Request(req);
            if (action != null)
                action(response);
        }

        public static IRequest<T> Failed<T>(this IRequest<T> req, Action<ApiExceptionEventArgs> action) where T : new()
        {
            req.GetErrorHandler().RegisterExceptionHandlers((o, e) => { action(e); });
            return req;
        }
    }
}

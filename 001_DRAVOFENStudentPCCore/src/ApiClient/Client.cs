/*
 * Single shared entry point that sends every request: it creates a server session once, then runs
 * each request through a fresh Requester with the session id as cookie. Failures pass through two
 * layers: TryInternalRequest repeats a call quietly, and when an exception remains, exception
 * handlers choose to cancel, throw or run another round. Server-reported errors (status 440) go to
 * error handlers instead. Handlers on the request run first, and the client-wide
 * RequestErrorHandler only sees what they leave unobserved or untreated.
 */
using System;
using System.Net;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class Client
    {
        /// <summary>
        /// 服务请求连接超时时间
        /// </summary>
        private const int REQUEST_TIMEOUT = 300000;

        /// <summary>
        /// 请求失败后再次重尝试的间隔时间（毫秒）
        /// </summary>
        private const int RETRY_INTERVAL = 1000;

        /// <summary>
        /// 重试次数
        /// </summary>
        private const int RETRY_COUNT = 3;


        private static ILogger log = LogManager.GetLogger(typeof(Client));
        private static object m_Lock = new object();
        /// <summary>
        /// Set only by a successful session creation and sent as the sid cookie with every later
        /// request; while it is empty, IsInitialized stays false.
        /// </summary>
        private string m_CurrentSessionId;

        /// <summary>
        /// Client-wide fallback handlers, consulted only after a request's own handler has left an
        /// event unobserved or an error untreated.
        /// </summary>
        public RequestErrorHandler RequestErrorHandler { get; private set; } = new RequestErrorHandler();

        #region 单例
        private Client()
        {
        }

        /// <summary>
        /// 获取 <see cref="Client"/> 的静态实例。
        /// </summary>
        public static Client Instance
        {
            get { return ClientLoader.instance; }
        }

        private static class ClientLoader
        {
            public static readonly Client instance = new Client();
        }

        #endregion
        /// <summary>
        /// 获取客户端是否已初始化
        /// </summary>
        public bool IsInitialized
        {
            get;
            private set;
        }

        /// <summary>
        /// True when the session reply's PushVersionIndex is above Setting.AppVersionIndex; stays
        /// false if session creation fails.
        /// </summary>
        public bool IsPushVersion { get; private set; }

        /// <summary>
        /// 获取服务端地址
        /// </summary>
        public string ServerUrl { get; private set; }

        /// <summary>
        /// 获取根uri
        /// </summary>
        public Uri RootUri
        {
            get;
            private set;
        }


        /// <summary>
        /// 初始化客户端对象
        /// </summary>
        /// <param name="serverUrl">服务端API根地址</param>
        public void Init(string serverUrl)
        {
            // Double-checked under m_Lock so concurrent callers create at most one session; a
            // failed session leaves IsInitialized false, so Request tries again later.
            if (IsInitialized)
                return;

            lock (m_Lock)
            {
                if (IsInitialized)
                    return;
                ServerUrl = serverUrl;
                RootUri = new Uri(serverUrl);
                if (string.IsNullOrEmpty(RootUri.ToString()))
                    throw new ArgumentException("serverUrl");
                InitSession();
            }
            
        }

        /// <summary>
        /// 初始化会话
        /// </summary>
        private Requester InitSession(RequestErrorHandler errorHandler = null)
        {
            lock (m_Lock)
            {
                if (IsInitialized)
                    return null;
                if (errorHandler == null)
                    errorHandler = new RequestErrorHandler();
                // Appended last, this handler runs first and cancels, so a failed session attempt
                // neither throws nor loops in InternalRequest's retry rounds.
                errorHandler.RegisterExceptionHandlers((client, error) => { error.SetObserved(ExceptionOperation.Cancel); });
                var req = new CreateSessionRequest { LastSessionID = "", ErrorHandler = errorHandler };
                
                Requester ret = InternalRequest(req,out CreateSessionResponse resp);
                if (resp != null)
                {
                    log.Info("创建会话成功");
                    m_CurrentSessionId = resp.SessionID;
                    IsPushVersion = resp.PushVersionIndex > Setting.AppVersionIndex;
                }
                IsInitialized = !string.IsNullOrEmpty(m_CurrentSessionId);
                return ret;
            }
        }


        /// <summary>
        /// 向服务端发送请求，并获取相关的响应
        /// </summary>
        public Response<T> Request<T>(IRequest<T> param) where T : new()
        {
            if (param == null)
                throw new ArgumentNullException("param");
            
            Requester requester = null;
            if (!IsInitialized)
            {

                // A lazy session attempt gets a handler of its own, so the cancelling handler it
                // registers stays off the caller's request. Its requester is returned only if this
                // attempt failed, so that failure is reported to the caller below.
                requester = InitSession();
            }

            // If the session still could not be created, no request is sent, data stays default
            // and the session attempt's requester carries the failure into the Response.
            T data = default(T);
            if (IsInitialized)
                requester = InternalRequest(param, out data);

            // Only server-reported errors reach the error handlers here; exceptions were already
            // settled by the exception handlers inside InternalRequest.
            if (requester != null && requester.Error != null)
                HandleError(param, requester.Error);

            return Response.Create(data, requester);
        }

        private Requester InternalRequest<T>(IRequest<T> param, out T data) where T : new()
        {
            data = default(T);

            // A new Requester per call; its 300000 ms timeout overrides Requester's own default of
            // 50000 ms.
            var requester = new Requester()
            {
                RootUri = this.RootUri,
                Timeout = REQUEST_TIMEOUT,
                SessionId = m_CurrentSessionId
            };

            data = TryInternalRequest(requester, param);

            // Loops while a transport or parsing exception remains: Cancel returns the requester
            // with the exception still set, Throw rethrows it, Retry starts a whole new
            // TryInternalRequest round, and any other operation throws.
            while (requester.Exception != null)
            {
                ExceptionOperation operation = OnExceptionEvent(param, requester.StatusCode, requester.ResponseContent, requester.Exception);
                if (operation == ExceptionOperation.Cancel)
                    break;

                switch (operation)
                {
                    case ExceptionOperation.Throw:
                        throw requester.Exception;
                    case ExceptionOperation.Retry:
                        data = TryInternalRequest(requester, param);
                        break;
                    default:
                        throw new Exception("不支持操作:" + operation);
                }
            }
            return requester;
        }

        private T TryInternalRequest<T>(Requester requester, IRequest<T> param) where T : new()
        {
            T ret = default(T);
            // With RetryCount 3 the loop makes at most four calls: after each failure retryCount
            // is tested and decremented 3, 2, 1, then 0 ends it, with a 1000 ms sleep after every
            // failed call.
            var retryCount = param.RetryCount;
            do
            {
                requester.Exception = null;
                ret = requester.Do(param);

                // Success, a server error (Error set, Exception null) or a failed connection ends
                // the round at once; only other exceptions are retried here.
                if (requester.Exception == null || (requester.Exception is WebException && ((WebException)requester.Exception).Status == WebExceptionStatus.ConnectFailure))
                    break;

                log.Warn("Api 请求失败：", requester.Exception);

                System.Threading.Thread.Sleep(RETRY_INTERVAL);
            } while (retryCount-- > 0);


            return ret;
        }

        private ExceptionOperation OnExceptionEvent<T>(IRequest<T> request, HttpStatusCode? statusCode, string responseBody, Exception exception) where T : new()
        {
            var eventArgs = new ApiExceptionEventArgs() { Exception = exception, RequestObject = request, ResponseBody = responseBody, StatusCode = statusCode };
            // The request's own handler runs first; a handler that sets IsObserved keeps the
            // client-wide handler from running, and the operation left in eventArgs decides what
            // InternalRequest does.
            var errHandler = request.GetErrorHandler();
            if (errHandler != null)
            {
                errHandler.OnExceptionEvent(this, eventArgs);

            }
            if (!eventArgs.IsObserved)
            {
                RequestErrorHandler.OnExceptionEvent(this, eventArgs);
            }
            return eventArgs.Operation;
        }

        private ApiError HandleError<T>(IRequest<T> request, ApiError error) where T : new()
        {
            if (error != null)
            {
                var errHandler = request.GetErrorHandler();
                if (errHandler != null)
                {
                    errHandler.HandleError(request, error);
                }
                if (!error.IsTreated)
                {
                    RequestErrorHandler.HandleError(request, error);
                }
            }
            return error;
        }

    }
}

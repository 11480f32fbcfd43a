// Stand-in for the API server's routing: every request class of the client's Core assembly is
// found by reflection and reached under its own GetApiPath() (matched without regard to case), so
// the server's paths and field names are the client's own.
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Student.PC.Core.ApiClient;

namespace ApiServer
{
    public class Router
    {
        public class Route
        {
            public Type RequestType { get; set; }

            public bool Anonymous { get; set; }

            public Func<Call, object, object> Handle { get; set; }
        }

        private readonly Dictionary<string, List<Type>> m_Paths = new Dictionary<string, List<Type>>();
        private readonly Dictionary<Type, Route> m_Routes = new Dictionary<Type, Route>();

        public Router()
        {
            foreach (var type in typeof(Client).Assembly.GetTypes())
            {
                if (type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null || ResponseTypeOf(type) == null)
                    continue;
                var path = PathOf(type);
                if (!m_Paths.TryGetValue(path, out var types))
                    m_Paths[path] = types = new List<Type>();
                types.Add(type);
            }
        }

        /// <summary>
        /// The request's path without its query, in lower case.
        /// </summary>
        public static string PathOf(Type requestType)
        {
            var path = ((IRequest)Activator.CreateInstance(requestType)).GetApiPath();
            var query = path.IndexOf('?');
            return (query < 0 ? path : path.Substring(0, query)).Trim('/').ToLowerInvariant();
        }

        public static Type ResponseTypeOf(Type requestType)
        {
            for (var t = requestType; t != null; t = t.BaseType)
            {
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(AbstractRequest<>))
                    return t.GetGenericArguments()[0];
            }
            return null;
        }

        public void Map<TReq, TResp>(Func<Call, TReq, TResp> handle, bool anonymous = false)
            where TReq : AbstractRequest<TResp>, new()
            where TResp : new()
        {
            m_Routes[typeof(TReq)] = new Route
            {
                RequestType = typeof(TReq),
                Anonymous = anonymous,
                Handle = (call, request) => handle(call, (TReq)request)
            };
        }

        /// <summary>
        /// The route of the request class that the path names and that has a handler; null when
        /// no request class of the client uses the path.
        /// </summary>
        public Route Find(string path)
        {
            if (!m_Paths.TryGetValue(path.Trim('/').ToLowerInvariant(), out var types))
                return null;
            return types.Where(m_Routes.ContainsKey).Select(t => m_Routes[t]).FirstOrDefault();
        }

        /// <summary>
        /// Request classes of the client that no handler answers.
        /// </summary>
        public IEnumerable<Type> Unrouted
        {
            get { return m_Paths.Where(p => !p.Value.Any(m_Routes.ContainsKey)).SelectMany(p => p.Value); }
        }
    }
}

// Stand-in for the API server's error replies: a business or login error that the server
// answers with HTTP 440 and the body {ErrorCode, ErrorMessage}, as the client's Requester reads it.
using System;
using DRAVOFEN.Student.PC.Core.ApiClient;

namespace ApiServer
{
    public class ServerError : Exception
    {
        public ServerError(ProtocolError code, string message)
            : base(message)
        {
            Code = code;
        }

        public ProtocolError Code { get; private set; }

        /// <summary>
        /// A refused operation whose message the caller shows itself.
        /// </summary>
        public static ServerError Refused(string message)
        {
            return new ServerError(ProtocolError.SilentFailure, message);
        }

        public static ServerError NotFound(string what)
        {
            return new ServerError(ProtocolError.SilentFailure, what + "不存在");
        }
    }
}

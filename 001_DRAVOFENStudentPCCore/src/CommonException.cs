/*
 * Defines the application's exception types, most of which derive from DravofenException. The
 * package errors form a chain, InvalidPackageException to InvalidTaskPackageException to
 * NonsupportVersionException, so a catch for InvalidPackageException also takes the two more
 * specific ones. CustomException carries a protocol error code and text of its own instead of
 * relying on Message.
 */
using System;
using System.Runtime.Serialization;
using DRAVOFEN.Student.PC.Core.ApiClient;

namespace DRAVOFEN.Student.PC.Core
{
    [Serializable]
    public class CommonDravofenException : DravofenException
    {
        /// <summary>
        /// A general application error that adds nothing to DravofenException beyond its own type,
        /// so it can be caught separately.
        /// </summary>
        public CommonDravofenException()
        { }

        public CommonDravofenException(string message) :
            base(message)
        { }

        public CommonDravofenException(string message, Exception inner) :
            base(message, inner)
        { }

        /// <summary>
        /// Serialization constructors pass through to the base so that these types can be rebuilt
        /// by the runtime's formatter.
        /// </summary>
        protected CommonDravofenException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }

    /// <summary>
    /// 自定义异常
    /// </summary>
    [Serializable]
    public class CustomException : Exception
    {
        /// <summary>
        /// 错误code
        /// </summary>
        public ProtocolError Code { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrMsg { get; set; }

        public CustomException()
        { }

        public CustomException(string message)
            : base(message)
        { }

        /// <summary>
        /// These constructors do not pass the text to the base class, so Message stays the default
        /// and the text is only in ErrMsg.
        /// </summary>
        public CustomException(ProtocolError code, string message)
        {
            Code = code;
            ErrMsg = message;
        }

        /// <summary>
        /// Copies ErrorCode and ErrorMessage from the API error; a null error throws
        /// NullReferenceException.
        /// </summary>
        public CustomException(ApiError error)
        {
            Code = error.ErrorCode;
            ErrMsg = error.ErrorMessage;
        }
    }

    /// <summary>
    /// 参数为空异常
    /// </summary>
    public class ParamIsEmptyException : Exception
    {
        /// <summary>
        /// 无参构造器
        /// </summary>
        public ParamIsEmptyException()
        { }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="message">异常信息</param>
        public ParamIsEmptyException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Common base for the application's errors. ParamIsEmptyException, AudioFailException,
    /// CustomException and LoginFailException derive from Exception directly, so catching
    /// DravofenException does not catch them.
    /// </summary>
    [Serializable]
    public class DravofenException : Exception
    {
        public DravofenException()
        { }

        public DravofenException(string message)
            : base(message)
        { }

        public DravofenException(string message, Exception inner)
            : base(message, inner)
        { }

        protected DravofenException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }

    /// <summary>
    /// 断网拿不到Session
    /// </summary>
    [Serializable]
    public class NoSessionException : DravofenException
    {
        /// <summary>
        /// Only a parameterless constructor exists, so the message is always the default. The same
        /// holds for DeviceNotFoundException, NoConnectionTaskException, NotLoginException and
        /// InstanceExistsException.
        /// </summary>
        public NoSessionException()
        { }
    }

    /// <summary>
    /// 未找到该设备
    /// </summary>
    [Serializable]
    public class DeviceNotFoundException : DravofenException
    {
        public DeviceNotFoundException()
        { }
    }

    /// <summary>
    /// 无连接服务端
    /// </summary>
    [Serializable]
    public class NoConnectionTaskException : DravofenException
    {
        public NoConnectionTaskException()
        { }
    }

    /// <summary>
    /// 未登录
    /// </summary>
    public class NotLoginException : DravofenException
    {
        public NotLoginException()
        { }
    }

    /// <summary>
    /// 无效的压缩包异常
    /// </summary>
    [Serializable]
    public class InvalidPackageException : DravofenException
    {
        /// <summary>
        /// AbstractPackageResolver throws this when the 7-Zip archive cannot be opened or read. The
        /// text and word resolvers throw it when exam.json is missing or cannot be parsed.
        /// </summary>
        public InvalidPackageException()
        { }

        public InvalidPackageException(string message)
            : base(message)
        { }

        public InvalidPackageException(string message, Exception inner)
            : base(message, inner)
        { }

        protected InvalidPackageException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }

    /// <summary>
    /// 无效的任务压缩包异常
    /// </summary>
    [Serializable]
    public class InvalidTaskPackageException : InvalidPackageException
    {
        /// <summary>
        /// A catch for this type also takes NonsupportVersionException, but not a plain
        /// InvalidPackageException.
        /// </summary>
        public InvalidTaskPackageException()
        { }

        public InvalidTaskPackageException(string message)
            : base(message)
        { }

        public InvalidTaskPackageException(string message, Exception inner)
            : base(message, inner)
        { }

        protected InvalidTaskPackageException(SerializationInfo info, StreamingContext context) :
           base(info, context)
        { }
    }

    /// <summary>
    /// 不支持的试卷版本异常
    /// </summary>
    [Serializable]
    public class NonsupportVersionException : InvalidTaskPackageException
    {
        public NonsupportVersionException()
        { }

        public NonsupportVersionException(string message)
            : base(message)
        { }

        public NonsupportVersionException(string message, Exception inner)
            : base(message, inner)
        { }

        protected NonsupportVersionException(SerializationInfo info, StreamingContext context) :
           base(info, context)
        { }
    }

    /// <summary>
    /// 无效的压缩包异常
    /// </summary>
    [Serializable]
    public class InvalidPackagePasswordException : DravofenException
    {
        /// <summary>
        /// Does not derive from InvalidPackageException. Password failures need their own catch or
        /// a catch for DravofenException.
        /// </summary>
        public InvalidPackagePasswordException()
        { }

        /// <summary>
        /// Thrown by AbstractPackageResolver when 7-Zip reports an extraction failure, which it
        /// treats as a wrong password.
        /// </summary>
        public InvalidPackagePasswordException(string message)
            : base(message)
        { }

        public InvalidPackagePasswordException(string message, Exception inner)
            : base(message, inner)
        { }

        protected InvalidPackagePasswordException(SerializationInfo info, StreamingContext context) :
            base(info, context)
        { }
    }

    /// <summary>
    /// 对象不存在
    /// </summary>
    [Serializable]
    public class InstanceNotExistsException : DravofenException
    {
        public InstanceNotExistsException()
        { }

        public InstanceNotExistsException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// 对象存在
    /// </summary>
    [Serializable]
    public class InstanceExistsException : DravofenException
    {
        public InstanceExistsException()
        { }
    }

    /// <summary>
    /// 在线失败（被挤下线）
    /// </summary>
    public class SessionKickedOutException : DravofenException
    {
        public SessionKickedOutException()
        { }

        /// <summary>
        /// Unlike the other session and connection exceptions here, this one can carry a message.
        /// </summary>
        public SessionKickedOutException(string msg) : base(msg)
        { }
    }

    /// <summary>
    /// Derives from Exception, not DravofenException, so catches for the application base type miss
    /// it.
    /// </summary>
    public class LoginFailException : Exception
    {
        public LoginFailException()
        { }

        public LoginFailException(string message)
           : base(message)
        { }
    }
}

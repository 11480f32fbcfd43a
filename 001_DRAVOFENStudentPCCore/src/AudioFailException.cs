using System;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 音频失败异常
    /// </summary>
    public class AudioFailException : Exception
    {
        /// <summary>
        /// 无参构造器
        /// </summary>
        public AudioFailException()
        { }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="message">异常信息</param>
        public AudioFailException(string message)
            : base(message)
        { }
    }
}

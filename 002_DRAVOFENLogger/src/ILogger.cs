/*
 * Declares the logging contract: each of five severities has an object form with an optional
 * exception and a format-string form, plus a disposable sink that receives finished text and the
 * severity scale used to filter calls.
 */
using System;

namespace DRAVOFEN.Logger
{
    /// <summary>
    /// 每次输出日志到文件后会立刻通知磁盘写文件，当然操作系统可能会稍后批量写文件了
    /// </summary>
    public interface ILogger
    {
        void Debug(object msg, Exception ex = null);
        void DebugFomart(string fomart, params object[] args);

        void Info(object msg, Exception ex = null);
        void InfoFomart(string fomart, params object[] args);

        void Warn(object msg, Exception ex = null);
        void WarnFomart(string fomart, params object[] args);

        void Error(object msg, Exception ex = null);
        void ErrorFomart(string fomart, params object[] args);

        void Fatal(object msg, Exception ex = null);
        void FatalFomart(string fomart, params object[] args);
    }

    public interface IWriter : IDisposable
    {
        void Write(string msg);
    }

    /// <summary>
    /// Members are compared by their numeric order, so All is lowest and lets every call through,
    /// and Fatal is highest.
    /// </summary>
    public enum Level
    {
        All,
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }
}

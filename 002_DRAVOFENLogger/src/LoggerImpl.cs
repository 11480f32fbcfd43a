/*
 * Formats and filters log lines for one module and hands each finished line to an IWriter. Every
 * public severity method funnels into one of two Log overloads. These drop calls below Level,
 * build the text through BuildMsg and pass it to the writer. The writer is either supplied, in
 * which case it is shared and never disposed here, or created from a file path, in which case this
 * instance owns it and its finalizer disposes it.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

namespace DRAVOFEN.Logger
{
    /// <summary>
    /// 可以在写日志时指定Module,不同的Module输出到文件时会有相应的区分
    /// </summary>
    public class LoggerImpl:ILogger
    {
        /// <summary>
        /// 时间输出固定格式
        /// </summary>
        public const string DATETIME_FORMAT = "yyyy-MM-dd HH:mm:ss,fff";

        /// <summary>
        /// 模块输出的宽度
        /// </summary>
        private const int ModuleWidth = 10;

        /// <summary>
        /// IWriter是否是自己创建的
        /// </summary>
        private bool m_IsInternalWriter = false;

        /// <summary>
        /// A supplied writer stays with the caller; m_IsInternalWriter remains false, so the
        /// finalizer leaves it open.
        /// </summary>
        public LoggerImpl(string moduleName, IWriter writer, bool isOutputModule = true)
        {
            if (writer == null)
                throw new ArgumentNullException("writer");
            Init(moduleName, writer, isOutputModule);
        }

        /// <param name="filePath">指向一个.log文件路径, eg: D/log/log.txt</param>
        public LoggerImpl(string moduleName, string filePath, bool isOutputModule = true)
        {
            // A bare file name has an empty directory part, so no directory is created for it.
            var dirName = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(dirName) && !Directory.Exists(dirName))
                Directory.CreateDirectory(dirName);
            var writer = new Writer(filePath);
            m_IsInternalWriter = true;
            Init(moduleName, writer, isOutputModule);
        }

        /// <summary>
        /// 没有命名空间的logger
        /// </summary>
        public LoggerImpl(string filePath, bool isOutputModule = true)
            : this(string.Empty, filePath, isOutputModule)
        { }

        public string ModuleName { get; private set; }

        public bool IsOutputModule { get; private set; }

        /// <summary>
        /// The module name is cut or space-padded to exactly ModuleWidth characters once, so every
        /// line's module column has the same width.
        /// </summary>
        public string PadModuleName { get; private set; }

        public IWriter Writer { get; private set; }

        public Level Level { get; set; }

        private void Init(string moduleName, IWriter writer, bool isOutputModule)
        {
            this.ModuleName = moduleName;
            this.IsOutputModule = isOutputModule;
            this.Writer = writer;
            this.PadModuleName = PadStr(this.ModuleName, ModuleWidth);
        }

        /// <summary>
        /// 固定字符串的长度使输出更整齐
        /// </summary>
        private string PadStr(string str, int length)
        {
            // With length 10, "Db" becomes "Db" followed by eight spaces, "NetworkService" becomes
            // "NetworkSer", and null becomes ten spaces.
            int len = (str == null ? 0 : str.Length);
            if (len == length)
                return str;
            else if(len < length)
                return (str ?? string.Empty).PadRight(length);
            else
                return str.Substring(0, length);
        }

        private void Log(Level level, object msg, Exception exception)
        {
            // With Level set to Warn, an Info call is dropped because Info sorts before Warn;
            // Level.All lets every call through.
            if (level < this.Level)
                return;

            if (exception != null)
                msg = string.Format("{0} {1}:{2}", msg, exception.Message, exception.StackTrace);

            var str = BuildMsg(level, msg);
            this.Writer.Write(str);
        }

        private void Log(Level level, string fomart, params object[] args)
        {
            if (level < this.Level)
                return;

            // Formatting happens only after the level check, so filtered calls never run
            // string.Format; a malformed format string throws FormatException to the caller.
            var str = BuildMsg(level, string.Format(fomart, args));
            this.Writer.Write(str);
        }

        /// <summary>
        /// 构造输出字符
        /// </summary>
        private string BuildMsg(Level level, object msg)
        {
            var sb = new StringBuilder();
            // Produces text like "[timestamp][Db        ][Info ] message" ending in a newline; the
            // module bracket is left out when IsOutputModule is false.
            sb.Append("[" + DateTime.Now.ToString(DATETIME_FORMAT) + "]");
            if(this.IsOutputModule)
                sb.Append("[" + this.PadModuleName + "]");

            // Level names are fitted to five characters, so Info and Warn gain a trailing space
            // while Debug, Error and Fatal fit exactly.
            sb.AppendLine(string.Format("[{0}] {1}", PadStr(level.ToString(), 5), msg));

            return sb.ToString();
        }

        #region ILogger Members

        public void Debug(object msg, Exception ex = null)
        {
            Log(Logger.Level.Debug, msg, ex);
        }

        public void DebugFomart(string fomart, params object[] args)
        {
            Log(Logger.Level.Debug, fomart, args);
        }

        public void Info(object msg, Exception ex = null)
        {
            Log(Logger.Level.Info, msg, ex);
        }

        public void InfoFomart(string fomart, params object[] args)
        {
            Log(Logger.Level.Info, fomart, args);
        }

        public void Warn(object msg, Exception ex = null)
        {
            Log(Logger.Level.Warn, msg, ex);
        }

        public void WarnFomart(string fomart, params object[] args)
        {
            Log(Logger.Level.Warn, fomart, args);
        }

        public void Error(object msg, Exception ex = null)
        {
            Log(Logger.Level.Error, msg, ex);
        }

        public void ErrorFomart(string fomart, params object[] args)
        {
            Log(Logger.Level.Error, fomart, args);
        }

        public void Fatal(object msg, Exception ex = null)
        {
            Log(Logger.Level.Fatal, msg, ex);
        }

        public void FatalFomart(string fomart, params object[] args)
        {
            Log(Logger.Level.Fatal, fomart, args);
        }

        #endregion
        #region IDisposable Members

        /// <summary>
        /// Only a writer this instance created is disposed; a shared writer is left to its owner.
        /// </summary>
        ~LoggerImpl()
        {
            if (this.m_IsInternalWriter)
                this.Writer.Dispose();
        }
        #endregion
    }
}

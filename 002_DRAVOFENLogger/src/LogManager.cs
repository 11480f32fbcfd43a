/*
 * Holds process-wide logging state: one file sink created by Init or Init_Path, a minimum level,
 * and a cache of per-module loggers. GetLogger hands out one LoggerImpl per module name, built
 * with the sink and level current at that moment. Init must therefore run before the first
 * GetLogger, and later changes to the sink or level do not reach loggers already cached. Write
 * sends raw text to the same sink, skipping level checks and formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace DRAVOFEN.Logger
{
    public static class LogManager
    {
        /// <summary>
        /// Keyed by the exact module string; entries are never removed, so each name keeps its
        /// first logger for the life of the process.
        /// </summary>
        static Dictionary<string, ILogger> m_ModuleDict = new Dictionary<string, ILogger>();
        static Level m_Level = Level.All;
        static IWriter Writer;

        /// <summary>
        /// LogDir/20140520.log
        /// </summary>
        public static void Init(string logDir)
        {
            // The file name is built from the date at the moment Init runs, giving logDir plus a
            // yyyyMMdd name with a .log extension; it stays fixed afterwards and does not roll
            // over at midnight.
            var logPath = Path.Combine(logDir, DateTime.Today.ToString("yyyyMMdd") + ".log");
            if (!Directory.Exists(logDir))
                Directory.CreateDirectory(logDir);

            // Loggers already cached keep writing to whichever Writer they were built with.
            Writer = new Writer(logPath);
        }

        public static void Init_Path(string logPath)
        {
            var dirPath = Path.GetDirectoryName(logPath);
            if (!string.IsNullOrEmpty(dirPath) && !Directory.Exists(dirPath))
                Directory.CreateDirectory(dirPath);
            Writer = new Writer(logPath);
        }

        /// <summary>
        /// 日志输出级别
        /// </summary>
        public static Level Level
        {
            set
            {
                m_Level = value;
            }
            get
            {
                return m_Level;
            }
        }

        /// <summary>
        /// 设置日志输出级别
        /// </summary>
        public static void SetLevel(Level level)
        {
            Level = level;
        }

        /// <summary>
        /// 设置日志输出级别
        /// </summary>
        public static void SetLevel(string level)
        {
            // Tries each level name in turn, ignoring case and surrounding spaces; an unmatched
            // string leaves the level unchanged, and a null string throws from Trim.
            if (CompareAndSet(level, Level.All))
                return;
            if (CompareAndSet(level, Level.Debug))
                return;
            if (CompareAndSet(level, Level.Info))
                return;
            if (CompareAndSet(level, Level.Warn))
                return;
            if (CompareAndSet(level, Level.Error))
                return;
            if (CompareAndSet(level, Level.Fatal))
                return;
        }

        private static bool CompareAndSet(string str, Level level)
        {
            str = str.Trim();
            if (string.Equals(str, level.ToString(), StringComparison.OrdinalIgnoreCase))
            {
                Level = level;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 默认模块的ILogger
        /// </summary>
        public static ILogger Default
        {
            get
            {
                return GetLogger("Default");
            }
        }

        /// <summary>
        /// 直接输出到日志文件
        /// </summary>
        internal static void Write(string str)
        {
            // Before any Init the text is silently dropped.
            if (Writer == null)
                return;
            Writer.Write(str);
        }
        /// <summary>
        /// 以类型名作为module名
        /// </summary>
        public static ILogger GetLogger(object obj)
        {
            // Keys on whatever ToString returns, so objects with different ToString results get
            // separate loggers.
            return GetLogger(obj.ToString());
        }

        /// <summary>
        /// 以类型名作为module名
        /// </summary>
        public static ILogger GetLogger(Type type)
        {
            return GetLogger(type.Name);
        }

        public static ILogger GetLogger(string module)
        {
            ILogger logger;
            // Looked up and added under one lock, so no read meets a write and two threads cannot
            // both add the same module.
            lock (m_ModuleDict)
            {
                if (m_ModuleDict.TryGetValue(module, out logger))
                    return logger;
                // If no Init has run, Writer is null and the LoggerImpl constructor throws
                // ArgumentNullException; the level is copied into the new logger, not linked to
                // LogManager.Level.
                logger = new LoggerImpl(module, Writer) { Level = Level };
                m_ModuleDict.Add(module, logger);
            }
            return logger;
        }
    }
}

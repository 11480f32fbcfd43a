/*
 * Process-wide settings. Paths are built from the application base directory for the database and
 * logs, the client archive path is built from the current working directory, and the version
 * fields can be set at runtime.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System;
    using System.IO;

    public class Setting
    {
        public static Version ClientVersion;

        public static string AppVersion;

        public static readonly string AppDataDir = AppDomain.CurrentDomain.BaseDirectory;

        public static readonly string DbPath = Path.Combine(AppDataDir, "dat.db");

        public static readonly string LogDirectory = Path.Combine(AppDataDir, "Logs");

        public static readonly string Md5 = "";

        public static readonly string ClientPath = Path.Combine(Environment.CurrentDirectory, @"Client\App.zip");

        public static int AppVersionIndex = 7;

        /// <summary>
        /// 包内容文件名，位于包的根目录
        /// </summary>
        public const string PACKAGE_CONTENT_FILE_NAME = "exam.json";
    }
}

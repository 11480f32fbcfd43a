/*
 * Writes incoming streams to files under the application data directory. Temp copies are named by
 * fresh GUIDs. Student answer recordings are either moved from temp into a task data folder or
 * written straight into a per-task answer tree. The two directory properties rebuild their paths
 * from Setting.AppDataDir on every read, and each save creates any missing directory before
 * writing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 文件管理类
    /// </summary>
    public class FileManager : SingletonClass<FileManager>
    {
        public const string TEMP_DIR_RELATIVE_PATH = "temp";
        public const string ANSWER_RELATIVE_PATH = "answer";

        /// <summary>
        /// Recomputed on each read, so a later change to Setting.AppDataDir is picked up by
        /// subsequent saves.
        /// </summary>
        public string TempDir
        {
            get
            {
                return Path.Combine(Setting.AppDataDir, TEMP_DIR_RELATIVE_PATH);
            }
        }

        public string UserAnswerDir
        {
            get
            {
                return Path.Combine(Setting.AppDataDir, ANSWER_RELATIVE_PATH);
            }
        }

        /// <summary>
        /// 保存文件到缓存目录
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public string SaveFileToTemp(Stream stream)
        {
            var tempDir = TempDir;
            if (!Directory.Exists(tempDir))
            {
                Directory.CreateDirectory(tempDir);
            }
            // Temp names are bare GUIDs with no extension; the loop draws a new one only if a file
            // with that name already exists.
            var path = Path.Combine(tempDir, Guid.NewGuid().ToString());
            while (File.Exists(path))
            {
                path = Path.Combine(tempDir, Guid.NewGuid().ToString());
            }
            using (FileStream stream2 = File.Create(path))
            {
                // CopyTo reads from the stream's current position to its end, so a caller that has
                // already read the stream must rewind it first.
                stream.CopyTo(stream2);
                stream2.Flush();
            }
            return path;
        }

        /// <summary>
        /// 保存学生答案录音文件
        /// </summary>
        /// <param name="taskDataPath">任务数据目录</param>
        /// <param name="extension">扩展名</param>
        /// <param name="stream">录音流</param>
        /// <param name="relativePath">录音文件相对路径</param>
        /// <returns>录音文件路径</returns>
        public string SaveStudentAudio(string taskDataPath, string extension, Stream stream, out string relativePath)
        {
            // The data is written to temp first and then moved, so the target path only ever
            // receives a file whose copy has finished.
            var cachePath = SaveFileToTemp(stream);
            // For example, extension ".wav" gives answer\<guid>.wav; this value is returned
            // through the out parameter so callers can store it relative to taskDataPath.
            relativePath = Path.Combine(ANSWER_RELATIVE_PATH,
                                                        Guid.NewGuid().ToString() + extension);
            var path = Path.Combine(taskDataPath, relativePath);
            var parentPath = Path.GetDirectoryName(path);
            if (!Directory.Exists(parentPath))
            {
                Directory.CreateDirectory(parentPath);
            }
            File.Move(cachePath, path);

            return path;
        }

        public string SaveStudentAudio(Guid taskId, Guid taskLogId, Guid topicId, string extension, Stream stream)
        {
            // For example, task A, log B, topic C and ".mp3" give UserAnswerDir\A\B\C.mp3; the
            // same three ids always map to the same path, and File.Create overwrites any earlier
            // recording there.
            string relativePath = Path.Combine(taskId.ToString(), taskLogId.ToString(), topicId.ToString() + extension);
            var path = Path.Combine(this.UserAnswerDir, relativePath);
            var parentPath = Path.GetDirectoryName(path);
            if (!Directory.Exists(parentPath))
            {
                Directory.CreateDirectory(parentPath);
            }
            using (FileStream stream2 = File.Create(path))
            {
                stream.CopyTo(stream2);
                stream2.Flush();
            }

            return path;
        }
    }
}

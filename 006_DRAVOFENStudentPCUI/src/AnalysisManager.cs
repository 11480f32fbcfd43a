/*
 * Resolves a recorded audio answer to a local .wav path in a per-key folder, downloads it when
 * missing, and passes the path to an optional callback.
 */
using System.IO;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI {
    /// <summary>
    /// 文件管理类
    /// </summary>
    public class AnalysisManager : SingletonClass<AnalysisManager>
    {
        public string GetAudioAnswer(string key, string url, System.Action<string> act = null)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }
            string file = Path.GetFileNameWithoutExtension(url) + ".wav";
            var userOrg = Path.Combine(FileManager.Instance.UserAnswerDir, key);
            var saveFile = Path.Combine(userOrg, file);

            if (!File.Exists(saveFile))
            {
                var f = new DownloadFileTask();
                f.AttachName = file;
                f.Url = url;
                f.DirectoryPath = Path.Combine(FileManager.Instance.UserAnswerDir, key);

                f.Start();
                if (act != null)
                {
                    f.StateChangedEvent += (s, e) =>
                    {
                        // The callback runs only when the task reports the 強制完成 state; every other
                        // state change is ignored.
                        if (e.CurrentState == TaskState.强制完成)
                        {
                            act(saveFile);
                        }
                    };
                }
            }
            else
            {
                act?.Invoke(saveFile);
            }
            
            // The path is returned at once, even while a download it depends on is still in
            // progress.
            return saveFile;
        }
    }
}

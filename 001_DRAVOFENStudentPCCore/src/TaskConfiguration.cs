/*
 * Builds the per-task media setup. Get wraps a TaskInfo, and for Listening and WordSpell papers it
 * plugs in one DefaultMediaFactory as both the audio player factory and the audio recorder
 * factory. Other paper types get a configuration whose two factory properties stay null unless a
 * caller sets them. The factory reads audio through TaskInfo.ReadFile and writes recordings into a
 * TempAudio folder under the application data directory.
 */
using System.IO;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core
{
    public class TaskConfiguration
    {
        /// <summary>
        /// 任务对象
        /// </summary>
        public TaskInfo TaskInfo
        {
            get;
            private set;
        }

        /// <summary>
        /// 配置信息
        /// </summary>
        /// <param name="taskInfo"></param>
        /// <returns></returns>
        public static TaskConfiguration Get(TaskInfo taskInfo)
        {
            var result = new TaskConfiguration
            {
                TaskInfo = taskInfo
            };

            // Any other paper type leaves both factories null; AudioPlayerStep then skips playback
            // because it checks its factory for null.
            if (taskInfo.PaperType == PaperType.Listening || taskInfo.PaperType == PaperType.WordSpell)
            {
                // One object fills both roles, so the player and the recorder work from the same
                // TaskInfo.
                var imp = new DefaultMediaFactory(taskInfo);

                //音频播放
                result.AudioPlayerFactory = imp;

                //音频录音
                result.AudioRecorderFactory = imp;
            }
            return result;
        }

        public IAudioPlayerFactory AudioPlayerFactory
        {
            get;
            set;
        }

        public IAudioRecorderFactory AudioRecorderFactory
        {
            get;
            set;
        }

        public class DefaultMediaFactory : IAudioPlayerFactory, IAudioRecorderFactory
        {
            /// <summary>
            /// 默认的配置信息类
            /// </summary>
            /// <param name="taskInfo">任务对象</param>
            public DefaultMediaFactory(TaskInfo taskInfo)
            {
                this.TaskInfo = taskInfo;
            }

            /// <summary>
            /// 任务对象
            /// </summary>
            public TaskInfo TaskInfo
            {
                get;
                private set;
            }

            /// <summary>
            /// 获取音频播放器
            /// </summary>
            /// <param name="audioPath">音频路径</param>
            /// <returns></returns>
            public IAudioPlayer GetAudioPlayer(string audioPath)
            {
                // Audio is looked up through the task instead of being opened from disk directly;
                // a null result means the task has no such file.
                var cache = TaskInfo.ReadFile(audioPath);

                if (cache == null)
                {
                    // Thrown as AudioFailException so AudioPlayerStep can hand the failure to its
                    // audioFailAction.
                    throw new AudioFailException("缺少音频" + audioPath);
                }
                return new TaskAudioPlayer(cache);
            }

            /// <summary>
            /// 获取音频录制器
            /// </summary>
            /// <param name="totalSeconds">最大录音时间-单位秒</param>
            /// <returns></returns>
            public IAudioRecorder GetAudioRecorder(int totalSeconds)
            {
                // Each call creates a new recorder; MaxSecond caps recording at totalSeconds, and
                // output goes under Setting.AppDataDir in TempAudio.
                return new NAudioRecorder
                {
                    OutputFolder = Path.Combine(Setting.AppDataDir, "TempAudio"),
                    MaxSecond = totalSeconds
                };
            }
        }
    }
}

/*
 * Shows the marked result of a past attempt. The page uses the paper controller of the current
 * task and sits inside the shared back-button layout. InitData takes the server's view response
 * and puts each topic's score onto its question item. It also collects the topic answers into a
 * map keyed by topic ID and hands the whole map to the controller in one InitAnswers call.
 * GetLayout makes ViewTaskPageLayoutBack host this page, and that layout's back button leaves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CCWin.SkinClass;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.Pages
{
    /// <summary>
    /// 阅卷结果控件
    /// </summary>
    public class ViewPageExamResult : PageExamResult
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 构造
        /// </summary>
        public ViewPageExamResult()
        {
            InitializeComponent();
            // Double buffering cuts flicker when the page repaints.
            this.DoubleBuffered = true;
        }
        /// <summary>
        ///返回窗体返回按钮
        /// </summary>
        /// <returns></returns>
        public override LayoutPage GetLayout()
        {
            return ViewTaskPageLayoutBack.Instance;
        }
        /// <summary>
        /// Puts a past attempt into the current paper: each topic's score on its item and its
        /// answer in the controller, a recording fetched first (see DownloadFile). OnActive then
        /// shows them.
        /// </summary>
        public void InitData(TaskUserViewResponse resp)
        {
            var taskInfo = ExamManager.Instance.CurrentTaskInfo;
            var controller = taskInfo?.PaperController;
            // With no current task, no controller or no topic list, nothing is written. The scores
            // and answers stay as they were, and InitAnswers is not called.
            if (controller == null || resp?.Topics == null)
            {
                return;
            }
            var answers = new System.Collections.Generic.Dictionary<Guid, object>();
            foreach (var topic in resp.Topics)
            {
                // A topic with no matching question item is skipped, so neither its score nor its
                // answer is applied.
                var item = controller.QuestionItems.FirstOrDefault(p => p.Id == topic.TopicID);
                if (item == null)
                {
                    continue;
                }
                item.UserScore = topic.Score;
                bool hasRecording = item.Type.IsRecording() && !string.IsNullOrEmpty(topic.UserAnswer);
                // The indexer is used, so a topic ID that appears twice in the response keeps its
                // last answer. An empty answer on a recording topic is passed on as it is and no
                // download is made.
                answers[topic.TopicID] = hasRecording ? DownloadFile(topic.UserAnswer, taskInfo.TaskLogID) : topic.UserAnswer;
            }
            controller.InitAnswers(answers);
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="logid"></param>
        /// <returns></returns>
        private string DownloadFile(string url, Guid logid)
        {
            // The file name is the last URL segment with any query cut off. For example,
            // .../a/b.mp3?t=1 gives b.mp3. A name whose '?' is its first character is kept whole.
            string name = url.Split('/').Last();
            if (name.IndexOf('?') > 0)
            {
                name = name.Substring(0, name.IndexOf('?'));
            }
            string path = Path.Combine(FileManager.Instance.UserAnswerDir, logid.ToString(), name);

            // A file already in this attempt's folder is reused. Otherwise a DownloadFileTask is
            // started for that folder. The same computed path is returned in both cases.
            if (!File.Exists(path))
            {
                DownloadFileTask fileTask = new DownloadFileTask
                {
                    Url = url,
                    DirectoryPath = Path.Combine(FileManager.Instance.UserAnswerDir, logid.ToString()),
                };
                fileTask.Start();
            }
            return path;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ViewPageExamResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 21F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ViewPageExamResult";
            this.ResumeLayout(false);
        }
    }
}

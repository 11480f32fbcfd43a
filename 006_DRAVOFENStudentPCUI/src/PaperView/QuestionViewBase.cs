/*
 * Base user control for question views. BindContent stores the bound object and the result-view
 * flag and then calls the virtual Render between SuspendLayout and ResumeLayout; subclasses
 * override Render to draw the content. The helpers load images and files from the current task
 * through ExamManager.Instance, add picture boxes to a container, and set or clear a control's
 * native disabled style with the user32 GetWindowLong/SetWindowLong calls. The owner sets the
 * progress-bar delegates, and subclasses call them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 题目抽象基类
    /// </summary>
    public class QuestionViewBase : UserControl
    {

        /// <summary>
        /// Standard Win32 values: the index of the window style and the disabled style bit, used by
        /// SetControlEnabled.
        /// </summary>
        public const int GWL_STYLE = (-16);
        public const int WS_DISABLED = 0x8000000;

        /// <summary>
        /// 初始化控件状态
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="nIndex">GWL_STYLE</param>
        /// <param name="wndproc"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);



        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// 获取数据
        /// </summary>
        public object CurrentContent { get; set; }

        /// <summary>
        /// 是否显示结果视图
        /// </summary>
        protected bool IsShowResultView { get; set; }

        /// <summary>
        /// 显示进度条
        /// </summary>
        public Action<IFixedTime> ShowProgressBar { get; set; }

        /// <summary>
        /// 隐藏进度条
        /// </summary>
        public Action<IFixedTime> HideProgressBar { get; set; }

        /// <summary>
        /// 题目是否已经回答过
        /// </summary>
        public bool IsAnswered(Guid id)
        {
            // False when there is no current task or it has no PaperController; otherwise the task
            // info decides.
            TaskInfo taskInfo = ExamManager.Instance.CurrentTaskInfo;
            if (taskInfo == null)
            {
                return false;
            }
            if (taskInfo.PaperController == null)
            {
                return false;
            }
            return taskInfo.IsAsnwered(id);
        }

        /// <summary>
        /// 绑定内容
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="isAnswerView">是否是呈现答案视图</param>
        public virtual void BindContent(object obj, bool isAnswerView)
        {
            // Both are stored before Render runs, so overrides can read CurrentContent and
            // IsShowResultView.
            this.CurrentContent = obj;
            this.IsShowResultView = isAnswerView;
            this.SuspendLayout();
            this.Render();
            // With false, layout is not forced here; it happens on the next layout pass.
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 绘制数据
        /// </summary>
        protected virtual void Render()
        {
        }

        /// <summary>
        /// 获取一个图片
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        protected System.Drawing.Image GetTaskImage(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // Null for an empty name or when the current task cannot supply the file; otherwise
            // the image is built from the returned stream.
            if (ExamManager.Instance.TryGetCurrentTaskFileStream(fileName, out System.IO.Stream imgStream))
            {
                return System.Drawing.Image.FromStream(imgStream);
            }
            return null;
        }

        protected FileCache GetTaskFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }

            // Same pattern as GetTaskImage, but it returns the cached file entry instead of an
            // image.
            if (ExamManager.Instance.TryGetCurrentTaskFile(fileName, out FileCache fileCache))
            {
                return fileCache;
            }
            return null;
        }
        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="con"></param>
        /// <param name="paths"></param>
        public void AddPictureBox(Control con, IEnumerable<string> paths)
        {
            // A null list adds nothing, and paths that fail to load are skipped without notice.
            if (paths != null)
            {
                foreach (var path in paths)
                {
                    TryAddPictureBox(con, path);
                }
            }
        }

        /// <summary>
        /// 尝试添加图片文件
        /// </summary>
        /// <param name="con"></param>
        /// <param name="path"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        public bool TryAddPictureBox(Control con, string path, object tag = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            var pic = GetTaskImage(path);
            if (pic != null)
            {
                PictureBox picDesc = new PictureBox();
                picDesc.Tag = tag;
                picDesc.TabStop = false;
                picDesc.Location = new System.Drawing.Point(0, 0);
                picDesc.Margin = new Padding(0, 0, 0, 10);
                picDesc.SizeMode = PictureBoxSizeMode.AutoSize;
                picDesc.Image = pic;

                // An image wider than 600 px, for example 800, is set to a width of 600 by
                // AppHelper.SetPicWidth and stretched to fit; narrower images keep AutoSize.
                if (pic.Width > 600)
                {
                    AppHelper.SetPicWidth(picDesc, 600);
                    picDesc.SizeMode = PictureBoxSizeMode.StretchImage;
                }
                con.Controls.Add(picDesc);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 设置控件的可用状态
        /// </summary>
        /// <param name="c">控件</param>
        /// <param name="enabled">可用状态</param>
        public static void SetControlEnabled(Control c, bool enabled)
        {
            // Reads the current style and sets or clears only the WS_DISABLED bit, leaving the
            // other bits as they are. Reading Handle creates the window handle if it does not
            // exist yet, and Control.Enabled is not changed here.
            if (enabled)
            {
                SetWindowLong(c.Handle, GWL_STYLE, (~WS_DISABLED) & GetWindowLong(c.Handle, GWL_STYLE));
            }
            else
            {
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED | GetWindowLong(c.Handle, GWL_STYLE)); // 禁用 
            }
        }
    }
}

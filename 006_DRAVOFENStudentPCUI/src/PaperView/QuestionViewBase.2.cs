/*
 * Base for question views. BindContent stores the content and the result-mode flag, then calls the
 * virtual Render between SuspendLayout and ResumeLayout. Helpers load images and files from the
 * current task through ExamManager and add auto-sized picture boxes to a container. A static
 * helper turns a control's WS_DISABLED window style bit on or off through user32.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public class QuestionViewBase : UserControl
    {
        /// <summary>
        /// Index passed to GetWindowLong and SetWindowLong to read or write a window's style bits.
        /// </summary>
        public const int GWL_STYLE = -16;

        public const int WS_DISABLED = 0x8000000;


        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int wndproc);

        [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// 当前视图显示内容
        /// </summary>
        public object CurrentContent { get; set; }

        /// <summary>
        /// 是否显式结果视图
        /// </summary>
        protected bool IsShowResultView { get; set; }

        /// <summary>
        /// Assigned by the containing view and called with the player's IFixedTime; QuestionView
        /// passes them on to its item views.
        /// </summary>
        public Action<IFixedTime> ShowProgressBar { get; set; }
        public Action<IFixedTime> HideProgressBar { get; set; }

        /// <summary>
        /// Content and mode are set before Render so Render can read them; ResumeLayout(false) does
        /// not force an immediate layout pass.
        /// </summary>
        public virtual void BindContent(object obj, bool isAnswerView)
        {
            this.CurrentContent = obj;
            IsShowResultView = isAnswerView;
            SuspendLayout();
            Render();
            ResumeLayout(false);
        }

        protected virtual void Render()
        {

        }
        /// <summary>
        /// Returns null for an empty name or when the current task has no such file.
        /// </summary>
        protected Image GetTaskImage(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            if (ExamManager.Instance.TryGetCurrentTaskFileStream(fileName, out Stream stream))
            {
                return Image.FromStream(stream);
            }
            return null;

        }
        /// <summary>
        /// Same lookup as GetTaskImage, but returns the task file itself, or null.
        /// </summary>
        protected FileCache GetTaskFile(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return null;
            }
            if (ExamManager.Instance.TryGetCurrentTaskFile(fileName, out FileCache video))
            {
                return video;
            }
            return null;

        }

        /// <summary>
        /// A null sequence adds nothing. Paths are tried in order, and ones that fail are skipped
        /// without an error.
        /// </summary>
        public void AddPictureBox(Control con, IEnumerable<string> paths)
        {
            if (paths != null)
            {
                foreach (string path in paths)
                {
                    TryAddPictureBox(con, path);
                }
            }
        }



        /// <summary>
        /// Returns true only when a picture box was added. The tag lets callers identify the
        /// picture later, and the 10px bottom margin matches picDesc.
        /// </summary>
        public bool TryAddPictureBox(Control con, string path, object tag = null)
        {
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }

            var img = GetTaskImage(path);

            if (img != null)
            {
                PictureBox pic = new PictureBox();
                pic.Tag = tag;
                pic.Location = new System.Drawing.Point(0, 0);
                pic.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
                pic.SizeMode = PictureBoxSizeMode.AutoSize;
                pic.TabStop = false;
                pic.Image = img;
                con.Controls.Add(pic);
                return true;
            }

            return false;
        }


        #region 封装禁用与启用方法，来让组合框的值可修改与否
        /// <summary> 
        /// 封装禁用与启用方法，来让组合框的值可修改与否 
        /// </summary> 
        public static void SetControlEnabled(Control c, bool enabled)
        {
            // Only the WS_DISABLED bit changes, and all other style bits are kept. For example,
            // 0x50010000 becomes 0x58010000 when disabled and goes back to 0x50010000 when
            // enabled.
            if (enabled)
            {
                SetWindowLong(c.Handle, GWL_STYLE, ~WS_DISABLED & GetWindowLong(c.Handle, GWL_STYLE));
            }
            else
            {
                SetWindowLong(c.Handle, GWL_STYLE, WS_DISABLED | GetWindowLong(c.Handle, GWL_STYLE));
            }
        }
        #endregion


    }
}

/*
 * Shared UI helpers: one prompts the user after an audio failure, one makes a whole control tree
 * clickable with a hand cursor, one builds an empty-state placeholder, and two map a score level
 * to a color and a paper type to a task icon. The methods are static and keep no state of their
 * own. AudioFail is reached from App's thread-exception handler and uses App.MainForm, so it needs
 * Init to have created the main form.
 */
namespace DRAVOFEN.Student.PC.UI
{
    using System;
    using System.Drawing;
    using System.Media;
    using System.Windows.Forms;
    using DRAVOFEN.Logger;
    using DRAVOFEN.Student.PC.Core;
    using DRAVOFEN.Student.PC.Core.ApiClient;
    using DRAVOFEN.Student.PC.Core.Models;
    using DRAVOFEN.Student.PC.Model;
    using DRAVOFEN.Student.PC.UI.Common;
    using DRAVOFEN.Student.PC.UI.Dialogs;
    using DRAVOFEN.Student.PC.UI.Properties;
    using DRAVOFEN.UI;

    public static class AppHelper
    {
        /// <summary>
        /// Shows a confirm dialog built from the message. OK passes the same message to
        /// TaskHelper.ReDownFile. Any other result opens the user center by calling the main form's
        /// click handler directly with null event args. The dialog result is returned in both
        /// cases.
        /// </summary>
        public static DialogResult AudioFail(string msg)
        {
            DialogResult result = ConfirmDialog.Show($"{msg}，是否重新下载?\n或前往个人中心清空缓存后再试！");
            if (result == DialogResult.OK)
            {
                TaskHelper.ReDownFile(msg);
                return result;
            }
            App.MainForm.sbUserCenter_Click(App.MainForm.sbUserCenter, null);
            return result;
        }

        /// <summary>
        /// 设置Control的Hand、Click事件
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="act"></param>
        public static void SetControlEvent(Control parent, Action act)
        {
            // Recurses depth-first, so every descendant gets the hand cursor and the same
            // callback. Handlers are added, not replaced, so calling this twice on one tree runs
            // act twice per click.
            foreach (var item in parent?.Controls)
            {
                if (item is Control ctrl)
                {
                    ctrl.Cursor = Cursors.Hand;
                    ctrl.Click += (s, e) =>
                    {
                        act?.Invoke();
                    };
                    if (ctrl.Controls?.Count > 0)
                    {
                        SetControlEvent(ctrl, act);
                    }
                }
            }
            // The parent gets only the cursor; its own Click is not hooked.
            parent.Cursor = Cursors.Hand;
        }

        public static Control GetNoData(int width, int height, string labelMsg = "")
        {
            // The placeholder is 10 pixels smaller on each axis and sits at the origin; for
            // example, a 300x200 area gives a 290x190 placeholder.
            return new TipError(labelMsg) { Size = new Size(width - 10, height - 10), Location = new Point(0, 0) };
        }

        /// <summary>
        /// 根据等级获取对应颜色
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static Color GetScoreColor(string level)
        {
            // Matching is exact and case-sensitive. Only "D" or "E" give orange-red and only "C"
            // or "B" give blue. Anything else, such as "A" or a lowercase "d", gives green. Null
            // or empty uses the default skin's primary color.
            if (string.IsNullOrEmpty(level))
            {
                return new DRAVOFEN.UI.Theme.DefaultSkin().PrimaryColor;
            }
            else if (level.Equals("D") || level.Equals("E"))
            {
                return Color.FromArgb(254, 113, 77);
            }
            else if (level.Equals("C") || level.Equals("B"))
            {
                return Color.FromArgb(51, 173, 255);
            }
            else
            {
                return Color.FromArgb(26, 208, 72);
            }
        }

        /// <summary>
        /// 根据题目类型获取任务图片
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Image GetTaskImageByPaperType(PaperType type)
        {
            switch (type)
            {
                case PaperType.DianCe: return Resources.zy_dc_icon;
                case PaperType.KongWei: return Resources.zy_kw_icon;
                case PaperType.TianShen: return Resources.zy_ts_icon;
                case PaperType.DanXuan: return Resources.zy_dx_icon;
                case PaperType.ZuiWei: return Resources.zy_zw_icon;
                // Any paper type without its own case reuses the TianShen icon.
                default: return Resources.zy_ts_icon;
            }
        }
    }
}

/*
 * Static UI helpers shared by pages. They wire one click handler through a control tree and build
 * wait and no-data placeholders. They also prompt a device test when the microphone level is low,
 * map grades, paper types and homework states to colors and images, format durations, and resize
 * picture boxes while keeping the image's aspect ratio. The methods are independent and share no
 * state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Model;
using Path = System.IO.Path;

namespace DRAVOFEN.Student.PC.UI
{
    public static class AppHelper
    {
        /// <summary>
        /// Walks the control tree below parent and skips each UcTerm together with everything
        /// inside it. Each visited control gets a hand cursor and exactly one Click handler,
        /// because leaves are wired here and containers are wired at the end of their own recursive
        /// call. Calling this twice on the same tree adds a second handler to each control.
        /// </summary>
        public static void SetControlEvent(Control parent, Action<Object, EventArgs> act)
        {
            foreach (var child in parent?.Controls)
            {
                if (child is UserControls.UcTerm || !(child is Control ctrl))
                {
                    continue;
                }
                ctrl.Cursor = Cursors.Hand;

                // A control with children gets its handler below, as the parent of its own call.
                if (!(ctrl.Controls?.Count > 0))
                {
                    ctrl.Click += (s, e) =>
                    {
                        act?.Invoke(s, e);
                    };
                }

                if (ctrl.Controls?.Count > 0)
                {
                    SetControlEvent(ctrl, act);
                }
            }

            parent.Cursor = Cursors.Hand;

            parent.Click += (s, e) =>
            {
                act?.Invoke(s, e);
            };
        }

        /// <summary>
        /// Returns a new PageWait that fills its parent; the 600×400 size only applies until
        /// docking takes over.
        /// </summary>
        public static Pages.PageWait Waiting()
        {
            return new Pages.PageWait()
            {
                Width = 600,
                Height = 400,
                Dock = DockStyle.Fill
            };
        }

        /// <summary>
        /// The placeholder is 10 pixels smaller on each axis than requested, so 300 by 200 gives a
        /// 290×190 control at the origin.
        /// </summary>
        public static Control GetNoData(int width, int height, string labelMsg = "")
        {
            return new TipError(labelMsg)
            {
                Size = new Size(width - 10, height - 10),
                Location = new Point(0, 0)
            };
        }
       
        /// <summary>
        /// Reads the default recording device's current level. A value below 20 asks, on the UI
        /// thread, whether to open the device test. Any exception from the meter is treated as a
        /// microphone problem and gets its own prompt.
        /// </summary>
        public static void InspectSoundInput()
        {
            try
            {
                DRAVOFEN.Media.Recorder.IRecordingDeviceMeter meter = new DRAVOFEN.Media.Recorder.DefaultDeviceMeter();
                if (meter.GetCurrentMicVolume() < 20)
                {
                    App.PostContext(() =>
                    {
                        if (Dialogs.ConfirmDialog.Show("麦克风声音太小了，现在就去做设备测试！", 425, 284) == DialogResult.OK)
                        {
                            App.ShowView<PageDeviceTest>();
                        }
                    });
                }
            }
            catch (Exception)
            {
                if (Dialogs.ConfirmDialog.Show("麦克风可能存在问题，现在去检测", 425, 284) == DialogResult.OK)
                {
                    App.ShowView<PageDeviceTest>();
                }
            }
        }
        /// <summary>
        /// The lookup table is rebuilt on every call and keys are case-sensitive. A+ uses the good
        /// color, A to D the middle color, E the bad color, and anything else, such as "a" or "F",
        /// the default foreground.
        /// </summary>
        public static Color GetResultColor(string result)
        {
            var resultColor = new System.Collections.Generic.Dictionary<string, Color>
            {
                {"A+",DRAVOFENSkinConfig.GoodForeColor },
                  { "A",DRAVOFENSkinConfig.MiddleForeColor},
                { "B",DRAVOFENSkinConfig.MiddleForeColor},
                { "C",DRAVOFENSkinConfig.MiddleForeColor},
                { "D",DRAVOFENSkinConfig.MiddleForeColor},
                { "E",DRAVOFENSkinConfig.BadForeColor}
            };
            if (!resultColor.TryGetValue(result, out Color color))
                color = DRAVOFENSkinConfig.DefaultForeColor;

            return color;
        }

        public static Color GetScoreColor(string level)
        {
            // Null, empty and "-" get the default skin's primary color before the lookup, which
            // also keeps a null key away from the dictionary.
            if (string.IsNullOrEmpty(level) || "-".Equals(level))
                return new DRAVOFEN.UI.Theme.DefaultSkin().PrimaryColor;
            return AppHelper.GetResultColor(level);
        }

        /// <summary>
        /// 获取作业的背景图
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Image GetTaskImageByPaperType(PaperType type)
        {
            // Any paper type not listed falls back to the 听说 icon.
            switch (type)
            {
                case PaperType.跟读:
                    return Properties.Resources.zy_dc_icon;
                case PaperType.扩文:
                    return Properties.Resources.zy_kw_icon;
                case PaperType.听说:
                        return Properties.Resources.zy_ts_icon;
                    case PaperType.对话:
                        return Properties.Resources.zy_dx_icon;
                case PaperType.作文:
                    return Properties.Resources.zy_zw_icon;
                default:
                    return Properties.Resources.zy_ts_icon;
            }
        }

        public static Color GetButtonBackColor(HomeWorkVo.StyleOper style)
        {
            // 学习 and any unlisted style share StudentButtonColor.
            switch (style)
            {
                case HomeWorkVo.StyleOper.重录:
                    return DRAVOFENSkinConfig.WarnButtonColor;
                case HomeWorkVo.StyleOper.去做:
                    return DRAVOFENSkinConfig.SuccessButtonColor;
                case HomeWorkVo.StyleOper.重做:
                    return DRAVOFENSkinConfig.DisabledBackColor;
                case HomeWorkVo.StyleOper.批改中:
                    return Color.Gray;
                case HomeWorkVo.StyleOper.批改错误:
                    return DRAVOFENSkinConfig.ErrorButtonColor;
                case HomeWorkVo.StyleOper.学习:
                default:
                    return DRAVOFENSkinConfig.StudentButtonColor;
            }
        }

        /// <summary>
        /// Only the Hours component of the TimeSpan is printed, so whole days are dropped: 90061
        /// seconds (1 day, 1 h, 1 min, 1 s) shows as 01:01:01.
        /// </summary>
        public static string GetTimeString(double duration)
        {
            TimeSpan t = TimeSpan.FromSeconds(duration);
            return $"{t.Hours:D2}:{t.Minutes:D2}:{t.Seconds:D2}";
        }
        /// <summary>
        /// Sets the height and derives the width from the image's aspect ratio. For a 400×200 image
        /// and height 100 the ratio is 0.5, giving width 200. A missing or zero-sized image leaves
        /// the box unchanged.
        /// </summary>
        public static void SetPicHeight(PictureBox picBox, int height)
        {
            var img = picBox.Image;
            if (img == null)
                return;

            if (img.Width == 0 || img.Height == 0)
                return;

            var rate = img.Height / (float)img.Width;
            var width = (int)(height / rate);

            picBox.Width = width;
            picBox.Height = height;
        }

        /// <summary>
        /// Sets the width and derives the height from the image's aspect ratio. For a 400×200 image
        /// and width 100 the ratio is 2, giving height 50. A missing or zero-sized image leaves the
        /// box unchanged.
        /// </summary>
        public static void SetPicWidth(PictureBox picBox, int width)
        {

            var img = picBox.Image;
            if (img == null)
                return;

            if (img.Width == 0 || img.Height == 0)
                return;

            var rate = img.Width / (float)img.Height;
            var height = (int)(width / rate);

            picBox.Width = width;
            picBox.Height = height;
        }
    }
}

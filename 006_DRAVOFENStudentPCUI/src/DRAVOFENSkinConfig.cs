/*
 * Holds the shared look of the student PC interface as static read-only values: button, border,
 * text, menu and rating colours plus one font. Each field is built once, when the class is first
 * used, and every form reads the same instance. Some colours come from Color.FromArgb with three
 * RGB parts, which gives full opacity. Others come from ColorTranslator.FromHtml with a "#RRGGBB"
 * string. The font is a single shared Font object, so a caller that disposes it breaks every other
 * control that still uses it.
 */
using System.Drawing;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 皮肤配置类，用于存储应用程序的皮肤相关配置
    /// 包含颜色、字体等UI样式定义
    /// </summary>
    public static class DRAVOFENSkinConfig
    {
        #region 按钮颜色
        /// <summary>
        /// 禁用按钮的背景颜色，用于表示按钮不可交互状态
        /// </summary>
        public static readonly Color DisabledBackColor = Color.FromArgb(152, 178, 202);

        #region 输入框/下拉框等边框颜色
        /// <summary>
        /// 普通状态下输入框/下拉框等控件的边框颜色
        /// </summary>
        public static readonly Color NormalInputBoxBorderColor = ColorTranslator.FromHtml("#E5E3E3");
        /// <summary>
        /// 高亮状态下输入框/下拉框等控件的边框颜色（如获得焦点时）
        /// </summary>
        public static readonly Color HighlightInputBoxBorderColor = ColorTranslator.FromHtml("#54BEF9");
        #endregion

        /// <summary>
        /// 主按钮的背景颜色
        /// </summary>
        public static readonly Color MainButtonColor = Color.FromArgb(22, 155, 213);

        /// <summary>
        /// 学生端主按钮的背景颜色
        /// </summary>
        public static readonly Color StudentButtonColor = Color.FromArgb(84, 180, 239);

        /// <summary>
        /// 警告按钮的背景颜色，用于危险操作
        /// </summary>
        public static readonly Color WarnButtonColor = Color.FromArgb(255, 153, 51);

        /// <summary>
        /// 错误按钮的背景颜色，用于表示错误或失败状态
        /// </summary>
        public static readonly Color ErrorButtonColor = Color.FromArgb(220, 53, 69);

        /// <summary>
        /// 成功按钮的背景颜色，用于表示成功操作
        /// </summary>
        public static readonly Color SuccessButtonColor = Color.FromArgb(139, 195, 74);
        #endregion

        #region 文字颜色
        /// <summary>
        /// 默认文字颜色，用于大多数正文和标签
        /// </summary>
        public static readonly Color DefaultForeColor = Color.FromArgb(51, 51, 51);

        /// <summary>
        /// 正确状态的文字颜色，用于提示正确填写等
        /// </summary>
        public static readonly Color CorrectForeColor = ColorTranslator.FromHtml("#44bb55");

        /// <summary>
        /// 错误状态的文字颜色，用于提示错误填写等
        /// </summary>
        public static readonly Color ErrorForeColor = ColorTranslator.FromHtml("#EE6666");

        /// <summary>
        /// 警告状态的文字颜色，用于提示警告等
        /// </summary>
        public static readonly Color WarnForeColor = ColorTranslator.FromHtml("#CC6600");
        #endregion

        #region 导航菜单选中行背景颜色
        /// <summary>
        /// 导航菜单中选中项的背景颜色
        /// </summary>
        public static readonly Color MenuSelectBackColor = Color.FromArgb(240, 245, 248);
        #endregion

        #region 字体样式
        /// <summary>
        /// 微软雅黑11号字体
        /// </summary>
        public static readonly Font NormalFont_Microsoft = new Font("微软雅黑", 11f);
        #endregion

        #region 课堂表现评价文字
        /// <summary>
        /// Rating colours for classroom performance are kept as a three-step scale: good, middle
        /// and bad. Code that picks a colour from a score should map it to exactly one of these
        /// three. FromHtml parses a six-digit hex string into an opaque colour, so "#009900"
        /// becomes R 0, G 153, B 0.
        /// </summary>
        public static readonly Color GoodForeColor = ColorTranslator.FromHtml("#009900");    // 绿色
        /// <summary>
        /// Middle rating colour; keep it visually between the good and bad entries so the scale
        /// stays readable.
        /// </summary>
        public static readonly Color MiddleForeColor = ColorTranslator.FromHtml("#FF8800");  // 橙色
        /// <summary>
        /// Bad rating colour, the last step of the scale after the good and middle entries.
        /// </summary>
        public static readonly Color BadForeColor = ColorTranslator.FromHtml("#DD0000");     // 红色
        
        #endregion
    }
}

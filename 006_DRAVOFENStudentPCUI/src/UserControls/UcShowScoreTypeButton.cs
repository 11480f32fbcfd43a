/*
 * Shows a rounded button whose text and colour depend on two things: whether the pronunciation
 * feature is on, and which ShowScore type the current item has. The on/off flag is held in
 * ShowPron and also in the ExamWordManager singleton's ActivePronFunc. InitType reloads the flag
 * from the singleton, and each click writes the toggled value back to both. The item's type lives
 * in the label's Tag rather than in a field. Clicks on the label and on the icon share one
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcShowScoreTypeButton : UserControl
    {
        /// <summary>
        /// 开启、关闭智能纠音
        /// </summary>
        public bool ShowPron = SingletonClass<ExamWordManager>.Instance.ActivePronFunc;

        /// <summary>
        /// 纠音状态改变时触发。
        /// </summary>
        public Action ShowPronAction;

        /// <summary>
        /// 红色。
        /// </summary>
        private Color colorRed = ColorTranslator.FromHtml("#DC3545");

        /// <summary>
        /// 橙色。
        /// </summary>
        private Color colorOrange = ColorTranslator.FromHtml("#F5A623");

        /// <summary>
        /// 绿色。
        /// </summary>
        private Color colorGreen = ColorTranslator.FromHtml("#75BD05");

        /// <summary>
        /// 获取、设置纠音类型。
        /// </summary>
        public ShowScore ShowPronType
        {
            get
            {
                // An unset Tag, before InitType or the setter runs, reads as Free.
                if (this.lbOpenVip.Tag == null)
                {
                    return ShowScore.Free;
                }
                return (ShowScore)this.lbOpenVip.Tag;
            }
            set { this.lbOpenVip.Tag = value; }
        }

        /// <summary>
        /// 新建 UcShowScoreTypeButton。
        /// </summary>
        public UcShowScoreTypeButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化。
        /// </summary>
        /// <param name="type"><see cref="ShowScore"/>。</param>
        /// <param name="typeChangeAction">改变时触发。</param>
        public void InitType(ShowScore type, Action typeChangeAction = null)
        {
            this.ShowPronType = type;
            // Re-read here so the control starts from the current shared flag, not the value
            // copied when the field was initialised at construction.
            this.ShowPron = SingletonClass<ExamWordManager>.Instance.ActivePronFunc;

            if (this.ShowPron && type == ShowScore.Free)
            {
                //开启纠音后，点击免费题，应该关才对
                this.ShowPron = false;
            }

            SetShowType(type);

            // This replaces any earlier callback; passing null leaves the control with none.
            ShowPronAction = typeChangeAction;
        }

        /// <summary>
        /// 设置纠音类型。
        /// </summary>
        /// <param name="type"><see cref="ShowScore"/>。</param>
        public void SetShowType(ShowScore type)
        {
            // These defaults cover the off state: with ShowPron false the switch is skipped, and
            // every type shows the red default text.
            string buttonText = "开启智能纠音";
            Color color = this.colorRed;
            if (ShowPron)
            {
                switch (type)
                {
                    case ShowScore.Vip:
                        buttonText = "智能纠音中";
                        color = this.colorGreen;
                        break;

                    case ShowScore.OpenVip:
                        buttonText = "智能体验题";
                        color = this.colorOrange;
                        break;

                    case ShowScore.None:
                    case ShowScore.Free:
                        buttonText = "开启智能纠音";
                        color = this.colorRed;
                        break;

                    // Any other ShowScore value gets empty text, which hides the bordered panel
                    // below while the control itself stays.
                    default:
                        buttonText = "";
                        break;
                }
            }

            this.lbOpenVip.Text = buttonText;
            // One colour drives both the text and the panel border; for example, Vip while on
            // gives green for both.
            this.lbOpenVip.ForeColor = this.dravofenPanel1.BorderColor = color;
            this.dravofenPanel1.Visible = !string.IsNullOrEmpty(buttonText);
        }

        /// <summary>
        /// 点击打开Vip功能。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lbOpenVip_Click(object sender, EventArgs e)
        {
            // Free is only checked when the feature is off, so switching it off is allowed for any
            // type.
            if (!this.ShowPron)
            {
                // The callback fires before the Free check, so listeners hear the click even when
                // it ends at the charge prompt.
                ShowPronAction?.Invoke();
                if (this.ShowPronType == ShowScore.Free)
                {
                    // A Free item cannot switch the feature on: the popup is shown, and neither
                    // ShowPron nor the shared flag changes.
                    SingletonClass<VipPopManager>.Instance.VipAlert(PopType.FuncCharge);
                    return;
                }
            }
            // The chained assignment stores the same toggled value in the field and in the shared
            // manager flag that InitType reads.
            SingletonClass<ExamWordManager>.Instance.ActivePronFunc = this.ShowPron = !this.ShowPron;

            // Turning off passes None, which lands in the red default case. For example, off with
            // Vip, click: on, green text; click again: off, SetShowType(None), red default text.
            SetShowType(this.ShowPron ? this.ShowPronType : ShowScore.None);

            ShowPronAction?.Invoke();
        }
    }
}

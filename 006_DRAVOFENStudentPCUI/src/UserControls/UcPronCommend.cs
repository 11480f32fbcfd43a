/*
 * Shows a pronunciation score as a level picture, a tip line and a result row, and tints the
 * rounded panel to match the score level. ShowResult rebuilds the result row on every call. For
 * Bad or Great the row holds a coaching label. For Normal it holds one coloured button per phoneme
 * plus a compare button. Each phoneme button stores its key in Tag, and BtnView_Click looks that
 * key up through the task manager to open a phonetic view dialog. The compare button only raises
 * CompareAudioAction, if one is assigned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcPronCommend : UserControl
    {
        /// <summary>
        /// Background tints for each level; backColor holds the tint chosen by the latest call.
        /// </summary>
        Color colorRed = ColorTranslator.FromHtml("#fbe7e9");
        Color colorOrange = ColorTranslator.FromHtml("#fdf5e8");
        Color colorGreen = ColorTranslator.FromHtml("#e7f5e6");
        Color backColor = Color.Transparent;
        /// <summary>
        /// Raised by the compare button; because it is invoked null-conditionally, clicking does
        /// nothing while it is unassigned.
        /// </summary>
        public Action CompareAudioAction;

        public UcPronCommend()
        {
            InitializeComponent();
        }

        public void ShowResult(ShowScore showType, ScoreLevel level, PhonemeItem[] phonemes)
        {
            // A new label is built on each call; it is only added to the row for Bad and Great,
            // but the final recolouring still sets its background.
            Label lbCoach = new Label()
            {
                AutoSize = true,
                ForeColor = Color.DimGray,
                Font = DRAVOFENSkinConfig.NormalFont_Microsoft,
            };

            // Clearing first keeps repeated calls from stacking old labels and buttons in the row.
            flpResult.Controls.Clear();
            switch (level)
            {
                case ScoreLevel.Bad:
                    picLevel.Image = Properties.Resources.bad;
                    lbTip.Text = "Listen carefully and try again.";
                    lbTip.ForeColor = DRAVOFENSkinConfig.BadForeColor;
                    backColor = colorRed;
                    lbCoach.Text = "仔细听示范音，再读一遍单词吧。";
                    flpResult.Controls.Add(lbCoach);
                    break;
                case ScoreLevel.Normal:
                    picLevel.Image = Properties.Resources.middle;
                    lbTip.Text = "建议练习音标，对比示范音与您的发音";
                    lbTip.ForeColor = DRAVOFENSkinConfig.DefaultForeColor;
                    backColor = colorOrange;
                    // When phonemes is null, the Normal row stays empty and no compare button is
                    // added either.
                    if (phonemes != null)
                    {
                        foreach (var ph in phonemes)
                        {
                            // ph.Color is parsed as an HTML colour string, and Tag keeps ph.Key
                            // for the click handler.
                            DravofenButton btn = new DravofenButton
                            {
                                MainColor = ColorTranslator.FromHtml(ph.Color),
                                Size = new Size(50, 28),
                                Style = DravofenButtonStyle.Flat,
                                Font = DRAVOFENSkinConfig.NormalFont_Microsoft,
                                TextColor = Color.White,
                                Text = ph.Text,
                                Tag = ph.Key
                            };
                            btn.Click += BtnView_Click;
                            flpResult.Controls.Add(btn);
                        }
                        DravofenButton btnCompare = new DravofenButton()
                        {
                            Font = DRAVOFENSkinConfig.NormalFont_Microsoft,
                            RoundedRadius = 8,
                            Text = "声音对比",
                            Size = new Size(75, 28)
                        };
                        btnCompare.Click += (s, e) =>
                        {
                            CompareAudioAction?.Invoke();
                        };
                        flpResult.Controls.Add(btnCompare);
                    }
                    break;
                case ScoreLevel.Great:
                    picLevel.Image = Properties.Resources.great;
                    lbTip.Text = "Your pronunciation is excellent!";
                    lbTip.ForeColor = DRAVOFENSkinConfig.GoodForeColor;
                    backColor = colorGreen;
                    lbCoach.Text = "您的发音非常完美。";
                    flpResult.Controls.Add(lbCoach);
                    break;
                // Any other level returns before recolouring, so the image, tip and tints from the
                // previous call stay as they were.
                default:
                    return;
            }
            // The chained assignment copies one tint to the picture, coaching label, tip and both
            // rounded-corner backgrounds, so they blend into the panel.
            picLevel.BackColor = lbCoach.BackColor = lbTip.BackColor = picLevel.RadiusBackColor = pnlPronunciation.RadiusBackColor = backColor;
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            Control btn = sender as Control;
            // Only phoneme buttons carry a Tag, so any other sender is ignored.
            if (btn == null || btn.Tag == null)
            {
                return;
            }
            string key = btn.Tag.ToString();
            var ph = SingletonClass<TaskManager>.Instance.ViewSymbol(key);
            // No dialog opens when the lookup finds nothing for the key.
            if (ph == null)
            {
                return;
            }
            dlgViewPhonetic dlg = new dlgViewPhonetic(ph);
            dlg.ShowDialog();
        }
    }
}

/*
 * Runs a read-aloud practice window over the items of one paper. The constructor stores the log id
 * and paper, then ShowTree builds one numbered menu entry per item before CurProgressIndex is set
 * to 1; that order matters because the setter clamps against _Total, which ShowTree fills. Every
 * assignment to CurProgressIndex, whether from a menu click, the previous or next button or the
 * answer-card dialog, refreshes the progress bar and calls ShowContent, which loads the item and
 * re-initialises audioHandler1. When audio processing calls back, ShowPronunciation reads the
 * stored answer from ExamReadManager and ShowPronResult colours the text and fills the result
 * panel.
 */
using Gdu.WinFormUI;
using System;
using System.Windows.Forms;
using System.Drawing;
using DRAVOFEN.UI.Custom;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Logger;
using static DRAVOFEN.Student.PC.Model.HWItem;
using DRAVOFEN.Student.PC.UI.PaperView;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.UI.Components;
using DRAVOFEN.Student.PC.UI.Pages;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class ReadMainView : GMForm
    {
        /// <summary>
        /// Passed into every QuestionItem given to the audio handler and into ReadAnalysis when the
        /// paper is submitted.
        /// </summary>
        private Guid taskLogId;
        private ReadPaperInfo CurInfo;
        /// <summary>
        /// Item count, set by ShowTree; stays 0 when the paper or its items are null.
        /// </summary>
        private int _Total;
        /// <summary>
        /// Backing field of CurProgressIndex, 1-based; ShowProgress reads it directly.
        /// </summary>
        private int index = 0;
        private int CurProgressIndex
        {
            get
            {
                return index;
            }
            // Clamps to 1.._Total, so with 10 items setting 0 gives 1 and setting 11 gives 10.
            // Going past the end also opens the answer card, which is how "next" on the last item,
            // relabelled "提交", leads to submission. With _Total at 0 the value ends at 0 and the
            // card opens.
            set
            {
                index = value;
                if (index < 1)
                {
                    index = 1;
                }
                if (index > _Total)
                {
                    index = _Total;
                    btnCard.PerformClick();
                }
                btnNext.Text = index == _Total ? "提交" : "下一题 >";
                ShowProgress();
            }
        }
        /// <summary>
        /// The highlighted menu entry, set by ShowContent and updated by ShowPronunciation with a
        /// new result.
        /// </summary>
        private ucReadMenu currMenu;
        public ReadMainView(Guid logId, ReadPaperInfo info)
        {
            InitializeComponent();
            DisableControl(tbTitle);
            DisableControl(trtDesc);

            taskLogId = logId;
            CurInfo = info;
            ShowTree();
            CurProgressIndex = 1;
        }
        private void DisableControl(Control c)
        {
            App.SetControlEnabled(c, false);
        }

        /// <summary>
        /// Paths from TaskHelper.TryGetReadFile are matched by item id and copied to LocalPath,
        /// which ShowContent later hands to the audio handler.
        /// </summary>
        public void ShowTree()
        {
            if (CurInfo == null || CurInfo.Items==null)
            {
                return;
            }
            var paper = CurInfo;
            var contents = CurInfo.Items;

            this.Text = paper.Title;
            _Total = contents.Length;

            var paths = TaskHelper.TryGetReadFile(contents);
            flpLeft.SuspendLayout();
            flpLeft.Controls.Clear();
            int questionIndex = 1;

            foreach (var content in contents)
            {
                if (paths.TryGetValue(content.Id, out var path))
                {
                    content.LocalPath = path;
                }
                var r = SingletonClass<ExamReadManager>.Instance.GetAnswer(content.Id);

                #region 生成目录项

                ucReadMenu item = new ucReadMenu(questionIndex, content);
                item.Cursor = Cursors.Hand;
                // Tag keeps the 1-based number so the click handler can jump back to this item; if
                // parsing fails it falls back to item 1.
                item.Tag = questionIndex;
                item.Checked = questionIndex == 1;
                item.Size = new Size(264, 41);
                item.MenuClickAction = () =>
                {
                    CurProgressIndex = (item.Tag.ToString()).TryParse(1);
                };
                // Items already scored successfully show their earlier result in the menu as soon
                // as the window opens.
                if (r != null && r.Status == ScoreStatus.成功)
                {
                    item.ShowResult(r.Result);
                }

                flpLeft.Controls.Add(item);

                #endregion
                questionIndex++;
            }
            flpLeft.ResumeLayout();

        }
        private void ShowProgress()
        {
            //更新进度条
            dravofenProgressBar1.Value = index / (float)_Total;
            lbProgress.Text = $"跟读 {index}/{_Total}";
            ShowContent();
        }

        /// <summary>
        /// Maps the 1-based position to a 0-based array index and yields null when the paper, its
        /// items or the position are out of range.
        /// </summary>
        ReadContent curContent => CurInfo?.Items != null && CurProgressIndex >= 1 && CurProgressIndex <= CurInfo.Items.Length
            ? CurInfo.Items[CurProgressIndex - 1]
            : null;
        private void ShowContent()
        {
            var content = this.curContent;
            if (content == null)
            {
                return;
            }
            // Clearing both boxes before refilling drops colour formatting left over from a
            // previous result.
            tbTitle.Clear();
            trtDesc.Clear();
            this.ucShowScoreTypeButton1.Visible = false;

            if (App.PhoneticFont != null)
            {
                this.trtDesc.Font = new Font(App.PhoneticFont, this.trtDesc.Font.Size);
            }
            this.tbTitle.Text = content.Text;
            this.trtDesc.Text = content.Phonetic;
            // Resets the remark label to its prompt so a description shown for the previous item
            // does not carry over.
            this.lbRemark.Text = remark;
            this.pnlPronunciation.Visible = false;
            RichTextBoxHelper.SetPoints(this.tbTitle, content.Points);

            //选中目录项
            for (int i = 0; i < flpLeft.Controls.Count; i++)
            {
                // The cast assumes every child of flpLeft is a ucReadMenu, as ShowTree builds it.
                ucReadMenu item = flpLeft.Controls[i] as ucReadMenu;
                item.Checked = i == CurProgressIndex - 1;
                if (item.Checked)
                {
                    // Scrolls to the top, then brings the entry two below the selected one into
                    // view so a little of what follows stays visible; with 10 entries and i = 8,
                    // 10 is clamped to the last index 9.
                    flpLeft.VerticalScroll.Value = 0;
                    currMenu = item;
                    int scrollIndex = i + 2;
                    if (scrollIndex>= flpLeft.Controls.Count-1)
                    {
                        scrollIndex = flpLeft.Controls.Count - 1;
                    }
                    flpLeft.ScrollControlIntoView(flpLeft.Controls[scrollIndex]);
                }
            }
            // The form-closed handler disposes the audio handler, so an item change reaching this
            // point afterwards must not touch it.
            if (audioHandler1.IsDisposed)
            {
                return;
            }
            // ShowPronunciation is passed as the callback, so results are drawn once the audio
            // handler has something to report for this item.
            audioHandler1.Init(content.LocalPath, new QuestionItem()
            {
                LogId = taskLogId,
                Id = content.Id.ToString(),
                Type = PaperType.ReadAloud,
                PronType = content.PronType,
                ContentType = content.Type,
            }, ShowPronunciation);
        }

        private void ShowPronunciation()
        {
            ReadContent question = this.curContent;
            if (question == null)
            {
                return;
            }
            // Without a stored answer for the item, both the score-type button and the result
            // panel are hidden.
            var resp = SingletonClass<ExamReadManager>.Instance.GetAnswer(question.Id);
            if (resp == null)
            {
                this.ucShowScoreTypeButton1.Visible = false;
                this.pnlPronunciation.Visible = false;
                return;
            }
            // Only the perfect-pronunciation display types push the result into the current menu
            // entry.
            if (resp.ShowScoreType == ShowScore.完美发音 ||
                resp.ShowScoreType == ShowScore.完美发音_错误音素)
            {
                currMenu?.ShowResult(resp.Result);
            }
            // The callback redraws the result whenever the user changes the display type; the
            // direct call that follows draws it once now.
            ucShowScoreTypeButton1.InitType(resp.ShowPronType, () =>
            {
                ShowPronResult(resp);
            });
            ShowPronResult(resp);
            this.ucShowScoreTypeButton1.Visible = true;
        }

        private void ShowPronResult(CheckWordResultResponse result)
        {
            if (result == null || result.Data == null)
            {
                this.ucShowScoreTypeButton1.Visible = false;
                this.pnlPronunciation.Visible = false;
                return;
            }
            var _sType = this.ucShowScoreTypeButton1.ShowPronType;
            // Coloured text and the result panel need both the button's ShowPron flag and one of
            // the two perfect-pronunciation types.
            bool show = _sType == ShowScore.完美发音 || _sType == ShowScore.完美发音_错误音素;
            bool showResult = ucShowScoreTypeButton1.ShowPron && show;

            var data = result.Data;
            if (showResult)
            {
                RichTextBoxHelper.SetColors(this.tbTitle, data.Chars);
                RichTextBoxHelper.AddColorText(this.trtDesc, data.PhoneticChars);
            }
            else
            {
                // Otherwise the plain text and phonetic of the item are restored over any earlier
                // colouring.
                this.tbTitle.Clear();
                this.trtDesc.Clear();
                this.tbTitle.Text = this.curContent.Text;
                this.trtDesc.Text = this.curContent.Phonetic;
            }
            // The level panel appears only for word items that show a result; sentences and hidden
            // results stop here.
            if (curContent.Type != ReadContentType.word || !showResult)
            {
                this.pnlPronunciation.Visible = false;
                return;
            }
            var badBackColor = ColorTranslator.FromHtml("#fbe7e9");
            var normalBackColor = ColorTranslator.FromHtml("#fdf5e8");
            var goodBackColor = ColorTranslator.FromHtml("#e7f5e6");
            Color bgcolor = Color.Transparent;
            Label label = new Label()
            {
                AutoSize = true,
                ForeColor = Color.DimGray,
                Font = DRAVOFENSkinConfig.NormalFont_Microsoft,
            };
            // Controls from the previous result are removed before the new set is added.
            flpResult.Controls.Clear();
            switch (data.Level)
            {
                case ScoreLevel.Bad:
                    this.picLevel.Image = Properties.Resources.bad;
                    lbTip.Text = "Listen carefully and try again.";
                    lbTip.ForeColor = DRAVOFENSkinConfig.BadForeColor;
                    label.Text = "仔细听示范音，再读一遍单词吧。";
                    flpResult.Controls.Add(label);
                    bgcolor = badBackColor;
                    break;
                case ScoreLevel.Normal:
                    this.picLevel.Image = Properties.Resources.middle;
                    lbTip.Text = "建议练习音标，对比示范音与您的发音。";
                    lbTip.ForeColor = DRAVOFENSkinConfig.DefaultForeColor;
                    bgcolor = normalBackColor;
                    // A Normal level lists each phoneme as a button coloured from its HTML colour
                    // and tagged with its key, then adds a button that asks the audio handler to
                    // compare the two recordings; without phonemes the panel keeps only icon and
                    // tip.
                    if (data.Phonemes != null)
                    {
                        foreach (var item in data.Phonemes)
                        {

                            var btnView = new DravofenButton()
                            {
                                MainColor = ColorTranslator.FromHtml(item.Color),
                                Style = DravofenButtonStyle.Radius,
                                Font= DRAVOFENSkinConfig.NormalFont_Microsoft,
                                TextColor = Color.White,
                                AutoSize = true,
                                Text = item.Text,
                                Tag = item.Key,
                            };
                            btnView.Click += BtnView_Click;
                            flpResult.Controls.Add(btnView);
                        }
                        var btnCompare = new DravofenButton()
                        {
                            Font = DRAVOFENSkinConfig.NormalFont_Microsoft,
                            RoundedRadius = 8,
                            Text = "声音对比",
                            AutoSize = true,
                        };
                        btnCompare.Click += (s, e) =>
                        {
                            audioHandler1.CompareAudio();
                        };
                        flpResult.Controls.Add(btnCompare);
                    }
                    break;
                case ScoreLevel.Good:
                    this.picLevel.Image = Properties.Resources.great;
                    lbTip.Text = "Your pronunciation is excellent!";
                    lbTip.ForeColor = DRAVOFENSkinConfig.GoodForeColor;
                    bgcolor = goodBackColor;
                    label.Text = "您的发音非常完美。";
                    flpResult.Controls.Add(label);

                    break;
                default:
                    // Levels outside the three known ones leave the panel as it was.
                    return;
            }
            // One background colour is applied to the tip, panel, message label and icon so the
            // panel reads as a single tinted block.
            this.lbTip.BackColor = this.pnlPronunciation.RadiusBackColor = label.BackColor = this.picLevel.RadiusBackColor = bgcolor;
            this.pnlPronunciation.Visible = true;
        }

        /// <summary>
        /// The clicked button's Tag holds the phoneme key; TaskManager.ViewSymbol resolves it, and
        /// nothing opens if it returns null.
        /// </summary>
        private void BtnView_Click(object sender, EventArgs e)
        {
            var sr = sender as Control;
            if (sr == null)
            {
                return;
            }
            var tag = sr.Tag.ToString();
            ReadSymbol symbol = SingletonClass<TaskManager>.Instance.ViewSymbol(tag);
            if (symbol == null)
            {
                return;
            }
            var dlg = new dlgViewPhonetic(symbol);
            dlg.ShowDialog();
        }

        private void picHelp_Click(object sender, EventArgs e)
        {
            dlgHelp dlgHelp = new dlgHelp();
            dlgHelp.ShowDialog();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            CurProgressIndex++;
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            CurProgressIndex--;
        }

        /// <summary>
        /// OK from the answer card jumps to the chosen item through the clamping setter. Yes
        /// submits: this window closes first, which runs the form-closed handler, then the main
        /// form waits while ReadAnalysis runs, and the result view opens only if analysis returned
        /// something.
        /// </summary>
        private void btnCard_Click(object sender, EventArgs e)
        {
            dlgReadCard dlg = new dlgReadCard(CurInfo);
            var r = dlg.ShowDialog();
            if (r == DialogResult.OK)
            {
                CurProgressIndex = dlg.SelectedIndex;
            }
            else if (r == DialogResult.Yes)
            {
                this.Close();
                App.MainForm.ShowWaiting();
                var result = SingletonClass<TaskManager>.Instance.ReadAnalysis(taskLogId);
                if (result != null)
                {
                    App.ShowView<ViewReadResult>(o =>
                    {
                        o.InitData(result);
                    });
                }
                App.MainForm.HideWaiting();
            }
        }
        private readonly string remark = "查看释义";
        private void lbRemark_Click(object sender, EventArgs e)
        {
            // Toggles between the prompt and the current item's description each click.
            this.lbRemark.Text = this.lbRemark.Text.Equals(remark) ? curContent?.Desc : remark;
        }

        /// <summary>
        /// Releases the audio handler and brings the main form back to full opacity and view.
        /// </summary>
        private void frmReadMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            audioHandler1.Dispose();
            App.MainForm.Opacity = 1;
            App.MainForm.Show();
            App.MainForm.HideWaiting();
        }

        /// <summary>
        /// Outside design mode adds the Win32 WS_EX_COMPOSITED and WS_EX_LAYERED extended styles
        /// and the WS_MINIMIZEBOX style to the window, and sets opacity to 1.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (!this.DesignMode)
                {
                    cp.ExStyle |= 0x2000000;
                    cp.ExStyle |= 0x00080000;
                    cp.Style |= 0x00020000;
                    base.Opacity = 1;
                }
                return cp;
            }
        }
    }
}

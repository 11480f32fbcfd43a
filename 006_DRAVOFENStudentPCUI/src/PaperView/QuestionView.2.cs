/*
 * Shows one question group and saves its answers. It shows the title, the description, the
 * pictures, an optional listening text with a play button, and one child view per item.
 * BindContent stops the shared player and calls the base BindContent, which calls Render. Render
 * queues every control update through App.PostContext. A factory builds the item views, which are
 * kept in questionItemViews, and SaveAnswer later reads answers from them. Recording questions are
 * saved through SaveRecordingAnswer instead. The play button starts or stops SingletonPlayer and
 * passes its timer to the progress-bar callbacks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Media;
using DRAVOFEN.Utils;
using System.Linq;
using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.UI.Custom;
using Gdu.WinFormUI;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public class QuestionView : QuestionViewBase
    {
        /// <summary>
        /// Set by Render from CurrentContent and null until the first bind; both save methods
        /// return early while it is null.
        /// </summary>
        private QuestionVo question;

        /// <summary>
        /// Holds one view per item, in the same order as the table rows, and is rebuilt on each
        /// BindItem; SaveAnswer reads the answers from it.
        /// </summary>
        private List<QuestionItemViewBase> questionItemViews;

        private IContainer components = null;
        private TableLayoutPanel tlpItem;
        private TableLayoutPanel tlpMain;
        private Label lblDescr;
        private Label lblTitle;
        private FlowLayoutPanel flowLayoutPanel3;
        private Panel panel1;
        private FlowLayoutPanel flpPic;
        private PictureBox picDesc;
        private Label lable1;
        private DravofenButton btnPlay;
        private Panel pnlAudioPlay;
        private Label lblAudioText;

        /// <summary>
        /// Only btnPlay_Click uses this, to read the audio file; while it is null, clicking play
        /// does nothing.
        /// </summary>
        public PaperController PaperController { get; set; }

        public QuestionView()
        {
            InitializeComponent();

            // 在设计时不加入图片，不然看起来起不到效果，不方便查看样式
            flpPic.Controls.Clear();
        }

        public override void BindContent(object obj, bool isAnswerView)
        {
            // Stops audio from the previously bound question before the new content replaces it.
            SingletonPlayer.Instance.Stop();
            base.BindContent(obj, isAnswerView);
        }

        protected override void Render()
        {
            base.Render();

            // A null CurrentContent passes the cast and is reported inside the posted block;
            // content of any other type throws here.
            question = (QuestionVo)CurrentContent;

            App.PostContext(() =>
            {
                if (question == null)
                {
                    MessageBox.Show("题目内容无效");
                    return;

                }

                // Both controls start visible only in the result view, and each may be hidden
                // again. For example, AudioText "  " with AudioPath "a.mp3" hides the text label
                // but keeps the play panel.
                lblAudioText.Visible = pnlAudioPlay.Visible = IsShowResultView;
                // 录音的原文才显示
                if (IsShowResultView)
                {
                    lblAudioText.Text = question.AudioText?.Trim();
                    if (string.IsNullOrWhiteSpace(lblAudioText.Text))
                    {
                        lblAudioText.Visible = false;
                    }
                    else
                    {
                        lblAudioText.Visible = true;
                    }

                    if (string.IsNullOrEmpty(question.AudioPath))
                    {
                        pnlAudioPlay.Visible = false;
                    }
                }
                lblTitle.Text = question.Title?.Trim();
                lblDescr.Text = question.Descr?.Trim();
                // Clearing first stops pictures from piling up over repeated binds; images that
                // fail to load are skipped by TryAddPictureBox.
                flpPic.Controls.Clear();
                AddPictureBox(flpPic, question.ImgList);

                BindItem();

            });
        }

        /// <summary>
        /// Removes all item rows and sets RowCount to 0, so the next BindItem starts from an empty
        /// table.
        /// </summary>
        public void ClearItemView()
        {
            tlpItem.Controls.Clear();
            tlpItem.RowCount = 0;
        }

        private void BindItem()
        {
            // Scrolling is turned off while rows are rebuilt and turned back on only after the
            // loop finishes; both early returns leave it off.
            tlpMain.AutoScroll = false;
            ClearItemView();

            questionItemViews = new List<QuestionItemViewBase>();


            if (question.Items == null)
            {
                return;
            }
            // Rows are numbered by index0 in Items order, so row i, Items[i] and
            // questionItemViews[i] match.
            tlpItem.RowCount = question.Items.Count();
            int index0 = 0;
            foreach (QuestionItemVoBase item in question.Items)
            {
                var viewBase = QuestionItemViewFactory.GetInstance(item.Type);

                // When an item type has no configured view, a message is shown and binding stops;
                // items added before it stay in the table.
                if (viewBase == null)
                {
                    MessageBox.Show("尚未配置" + item.Type + "考题呈现方式");
                    return;
                }

                viewBase.Margin = new Padding(0, 5, 0, 0);
                viewBase.Dock = DockStyle.Fill;
                // Each view starts at 1x1, and AutoSize grows it to its content.
                viewBase.Size = new Size(1, 1);
                viewBase.AutoSize = true;
                // These lambdas read this view's callback when they run, so a callback assigned
                // after binding still reaches the item views.
                viewBase.ShowProgressBar = o =>
                {
                    ShowProgressBar?.Invoke(o);
                };
                viewBase.HideProgressBar = o =>
                {
                    HideProgressBar?.Invoke(o);
                };

                viewBase.BindContent(item, IsShowResultView);
                tlpItem.Controls.Add(viewBase, 0, index0++);
                questionItemViews.Add(viewBase);
            }
            tlpMain.AutoScroll = true;
        }

        /// <summary>
        /// Only the first item is considered. If it is a recording type, the path is stored on it
        /// and passed to ExamAnswerManager; otherwise a message is shown and nothing is saved.
        /// </summary>
        public void SaveRecordingAnswer(string path)
        {
            if (question == null)
            {
                return;
            }

            if (question.Items == null || question.Items.Count() <= 0)
            {
                return;
            }
            var firstQuestionVoBase = question.Items.First();
            if (firstQuestionVoBase.Type.IsRecording())
            {
                (firstQuestionVoBase as OralQuestionVo).UserAnswerPath = path;
                ExamAnswerManager.Instance.SaveAnswer(firstQuestionVoBase.Id, firstQuestionVoBase.Type, firstQuestionVoBase.Number, firstQuestionVoBase.Score, path);
            }
            else
            {
                MessageBox.Show("不是录音题不能保存答案");
            }

        }

        /// <summary>
        /// Returns without saving when no question is bound, there are no items, no item views
        /// exist, or the first item is a recording. Otherwise each item view's answer is saved
        /// under its item's Id, Type, Number and Score.
        /// </summary>
        public void SaveAnswer()
        {
            if (question == null)
            {
                return;
            }


            if (question.Items == null || question.Items.Count() <= 0)
            {
                return;
            }

            if (questionItemViews == null)
            {
                return;
            }

            // 是录音，不保存
            if (question.Items.First().Type.IsRecording())
            {
                return;
            }

            foreach (QuestionItemViewBase v in questionItemViews)
            {

                if (v.CurrentContent is QuestionItemVoBase)
                {
                    object ansObj;

                    // 听力填空支持多空保存
                    if (((QuestionItemVoBase)v.CurrentContent).Type == QuestionType.PropositionalType_1)
                    {
                        // For example, an answer holding two blanks is stored as one JSON string
                        // rather than as the object itself.
                        ansObj = Newtonsoft.Json.JsonConvert.SerializeObject(v.GetAnswer());
                    }
                    else
                    {
                        ansObj = v.GetAnswer();
                    }

                    QuestionItemVoBase taskObj = (QuestionItemVoBase)v.CurrentContent;
                    var id = taskObj.Id;
                    ExamAnswerManager.Instance.SaveAnswer(id, taskObj.Type, taskObj.Number, taskObj.Score, ansObj);
                    continue;
                }

                // A view whose content is not an item (including null) throws; answers from views
                // earlier in the loop are already saved.
                throw new Exception("不支持的类型");
            }

        }

        /// <summary>
        /// Set to true once playback starts and cleared only in the player's completion callback;
        /// while it is true, a click only stops playback.
        /// </summary>
        private bool isPlay = false;
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (isPlay)
            {
                SingletonPlayer.Instance.Stop();
                return;
            }

            var path = question?.AudioPath;

            if (string.IsNullOrEmpty(path))
            {
                return;
            }
            // If the controller, its task info, or the file is missing, the method returns before
            // the icon changes.
            var player = PaperController?.Configuration.TaskInfo?.ReadFile(path);
            if (player == null)
            {
                return;
            }

            (btnPlay).ForeImage = Resources.stop;


            // Declared before the call so the completion lambda can capture it and pass the same
            // timer to HideProgressBar that ShowProgressBar received.
            IFixedTime playing = null;
            playing = SingletonPlayer.Instance.Play(player, () =>
            {
                isPlay = false;
                // isPlay is reset directly in the callback, while the icon and progress-bar
                // updates are posted through App.PostContext.
                App.PostContext(() =>
                {

                    (btnPlay).ForeImage = Resources.play;
                    HideProgressBar?.Invoke(playing);
                });
            });

            isPlay = true;
            ShowProgressBar?.Invoke(playing);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The title panel is added last, so it docks at the top, followed by the 1px separator,
        /// and tlpMain fills the rest. tlpMain rows are: 0 description, 1 audio panel, 2 audio
        /// text, 3 pictures, 4 items.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpItem = new System.Windows.Forms.TableLayoutPanel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.flpPic = new System.Windows.Forms.FlowLayoutPanel();
            this.picDesc = new System.Windows.Forms.PictureBox();
            this.pnlAudioPlay = new System.Windows.Forms.Panel();
            this.lable1 = new System.Windows.Forms.Label();
            this.btnPlay = new DRAVOFEN.UI.Custom.DravofenButton();
            this.lblAudioText = new System.Windows.Forms.Label();
            this.lblDescr = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tlpMain.SuspendLayout();
            this.flpPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).BeginInit();
            this.pnlAudioPlay.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpItem
            // 
            this.tlpItem.AutoSize = true;
            this.tlpItem.ColumnCount = 1;
            this.tlpItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpItem.Location = new System.Drawing.Point(20, 178);
            this.tlpItem.Margin = new System.Windows.Forms.Padding(0);
            this.tlpItem.Name = "tlpItem";
            this.tlpItem.RowCount = 2;
            this.tlpItem.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItem.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpItem.Size = new System.Drawing.Size(520, 288);
            this.tlpItem.TabIndex = 2;
            // 
            // tlpMain
            // 
            this.tlpMain.AutoScroll = true;
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpPic, 0, 3);
            this.tlpMain.Controls.Add(this.pnlAudioPlay, 0, 1);
            this.tlpMain.Controls.Add(this.tlpItem, 0, 4);
            this.tlpMain.Controls.Add(this.lblAudioText, 0, 2);
            this.tlpMain.Controls.Add(this.lblDescr, 0, 0);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.tlpMain.Location = new System.Drawing.Point(0, 58);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.Padding = new System.Windows.Forms.Padding(20, 10, 20, 10);
            this.tlpMain.RowCount = 5;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMain.Size = new System.Drawing.Size(560, 476);
            this.tlpMain.TabIndex = 3;
            // 
            // flpPic
            // 
            this.flpPic.AutoSize = true;
            this.flpPic.Controls.Add(this.picDesc);
            this.flpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpPic.Location = new System.Drawing.Point(20, 118);
            this.flpPic.Margin = new System.Windows.Forms.Padding(0);
            this.flpPic.Name = "flpPic";
            this.flpPic.Size = new System.Drawing.Size(520, 60);
            this.flpPic.TabIndex = 12;
            // 
            // picDesc
            // 
            this.picDesc.ErrorImage = null;
            this.picDesc.InitialImage = null;
            this.picDesc.Location = new System.Drawing.Point(0, 0);
            this.picDesc.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.picDesc.Name = "picDesc";
            this.picDesc.Size = new System.Drawing.Size(90, 50);
            this.picDesc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDesc.TabIndex = 6;
            this.picDesc.TabStop = false;
            // 
            // pnlAudioPlay
            // 
            this.pnlAudioPlay.AutoSize = true;
            this.pnlAudioPlay.Controls.Add(this.lable1);
            this.pnlAudioPlay.Controls.Add(this.btnPlay);
            this.pnlAudioPlay.Location = new System.Drawing.Point(20, 41);
            this.pnlAudioPlay.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlAudioPlay.Name = "pnlAudioPlay";
            this.pnlAudioPlay.Size = new System.Drawing.Size(111, 36);
            this.pnlAudioPlay.TabIndex = 13;
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.lable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lable1.Location = new System.Drawing.Point(2, 8);
            this.lable1.Margin = new System.Windows.Forms.Padding(3);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(65, 20);
            this.lable1.TabIndex = 2;
            this.lable1.Text = "听力原文";
            // 
            // btnPlay
            // 
            this.btnPlay.AutoSize = false;
            this.btnPlay.BorderColor = System.Drawing.Color.Empty;
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.CustomTheme = null;
            this.btnPlay.DrawFocusRect = true;
            this.btnPlay.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play;
            this.btnPlay.ForeImageSize = new System.Drawing.Size(30, 30);
            this.btnPlay.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnPlay.ForePathGetter = null;
            this.btnPlay.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnPlay.Image = null;
            this.btnPlay.Location = new System.Drawing.Point(78, 3);
            this.btnPlay.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(167)))), ((int)(((byte)(39)))));
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.RoundedRadius = 30;
            this.btnPlay.Size = new System.Drawing.Size(30, 30);
            this.btnPlay.SpaceBetweenPathAndText = 0;
            this.btnPlay.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Icon;
            this.btnPlay.TabIndex = 11;
            this.btnPlay.TextColor = System.Drawing.Color.Empty;
            this.btnPlay.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // lblAudioText
            // 
            this.lblAudioText.AutoSize = true;
            this.lblAudioText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblAudioText.Location = new System.Drawing.Point(22, 87);
            this.lblAudioText.Margin = new System.Windows.Forms.Padding(2, 0, 2, 10);
            this.lblAudioText.Name = "lblAudioText";
            this.lblAudioText.Size = new System.Drawing.Size(74, 21);
            this.lblAudioText.TabIndex = 14;
            this.lblAudioText.Text = "听力原文";
            // 
            // lblDescr
            // 
            this.lblDescr.AutoSize = true;
            this.lblDescr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDescr.Location = new System.Drawing.Point(22, 10);
            this.lblDescr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 10);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(106, 21);
            this.lblDescr.TabIndex = 1;
            this.lblDescr.Text = "听下面一回答";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.lblTitle);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(560, 57);
            this.flowLayoutPanel3.TabIndex = 4;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 16);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 16, 10, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(196, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "一、听后选择（10分）";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 57);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(560, 1);
            this.panel1.TabIndex = 5;
            // 
            // QuestionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Name = "QuestionView";
            this.Size = new System.Drawing.Size(560, 534);
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.flpPic.ResumeLayout(false);
            this.flpPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).EndInit();
            this.pnlAudioPlay.ResumeLayout(false);
            this.pnlAudioPlay.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

/*
 * Shows one row of a results table, built from a sentence summary, a whole-text recital, a read
 * item or a count of further items. Each public constructor runs InitializeComponent through the
 * private constructor and then calls ShowRow. Clicking the play icon asks AnalysisManager for the
 * recording by LogId and the stored answer, then plays the returned path through the shared
 * player, so LogId must be set before any click.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Properties;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    /// <summary>
    /// 成绩表的一行：内容、得分，以及回放学生录音的按钮（录音按 LogId 下载到本地）
    /// </summary>
    public class TextTableRow : UserControl
    {
        private TableLayoutPanel tlpRow;
        private Label lbText;
        private Label lbResult;
        private PictureBox picPlay;
        private string userAnswer;

        /// <summary>
        /// 作答记录ID，录音按它归档
        /// </summary>
        public Guid LogId { get; set; }

        /// <summary>
        /// 一句课文的跟读成绩
        /// </summary>
        public TextTableRow(TextSummary summary) : this()
        {
            // Takes the first PracticeSpeaking item; with no Items or no such item, the score and
            // answer are null, so the score is blank and no play icon shows.
            var item = summary.Items?.FirstOrDefault(p => p.Type == TopicContentType.PracticeSpeaking);
            ShowRow(summary.Text, item?.Result, item?.UserAnswer);
        }

        /// <summary>
        /// 全文朗读的成绩；未朗读时显示“未朗读”
        /// </summary>
        public TextTableRow(TextRecite recite, bool isRecited) : this()
        {
            // Passing a null answer for unrecited text hides the play icon.
            ShowRow("全文朗读", isRecited ? recite.Result : "未朗读", isRecited ? recite.UserAnswer : null);
        }

        /// <summary>
        /// 一项朗读的成绩
        /// </summary>
        public TextTableRow(ReadAnalysisResponse.ReadItem readItem) : this()
        {
            var item = readItem.Items?.FirstOrDefault();
            ShowRow(readItem.Text, item?.Result, item?.UserAnswer);
        }

        /// <summary>
        /// 省略行：列出其余 count 项的数目；count 为 0 时为空白行
        /// </summary>
        public TextTableRow(int count) : this()
        {
            // For example, a count of 3 gives "…… 另有 3 项" with no score and no play icon.
            ShowRow(count > 0 ? string.Format("…… 另有 {0} 项", count) : "", null, null);
        }

        private TextTableRow()
        {
            InitializeComponent();
        }

        private void ShowRow(string text, string result, string answer)
        {
            this.lbText.Text = text;
            this.lbResult.Text = result;
            // The colour is chosen from the score text, which can be null or "未朗读" here.
            this.lbResult.ForeColor = AppHelper.GetScoreColor(result);
            this.userAnswer = answer;
            // A row with no stored answer has nothing to fetch, so its play icon stays hidden.
            this.picPlay.Visible = !string.IsNullOrEmpty(answer);
        }

        private void picPlay_Click(object sender, EventArgs e)
        {
            // The callback receives the local path of the downloaded recording and hands it
            // straight to the shared player.
            AnalysisManager.Instance.GetAudioAnswer(this.LogId.ToString(), this.userAnswer, path =>
            {
                SingletonPlayer.Instance.Play(path, null);
            });
        }

        private void InitializeComponent()
        {
            this.tlpRow = new System.Windows.Forms.TableLayoutPanel();
            this.lbText = new System.Windows.Forms.Label();
            this.lbResult = new System.Windows.Forms.Label();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.tlpRow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpRow
            // 
            this.tlpRow.AutoSize = true;
            this.tlpRow.ColumnCount = 3;
            this.tlpRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tlpRow.Controls.Add(this.lbText, 0, 0);
            this.tlpRow.Controls.Add(this.lbResult, 1, 0);
            this.tlpRow.Controls.Add(this.picPlay, 2, 0);
            this.tlpRow.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpRow.Name = "tlpRow";
            this.tlpRow.RowCount = 1;
            this.tlpRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpRow.Size = new System.Drawing.Size(627, 40);
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbText.Margin = new System.Windows.Forms.Padding(10, 10, 3, 10);
            this.lbText.MaximumSize = new System.Drawing.Size(420, 0);
            this.lbText.Name = "lbText";
            // 
            // lbResult
            // 
            this.lbResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lbResult.AutoSize = true;
            this.lbResult.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold);
            this.lbResult.Name = "lbResult";
            // 
            // picPlay
            // 
            this.picPlay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play_icon;
            this.picPlay.Name = "picPlay";
            this.picPlay.Size = new System.Drawing.Size(24, 24);
            this.picPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPlay.TabStop = false;
            this.picPlay.Click += new System.EventHandler(this.picPlay_Click);
            // 
            // TextTableRow
            // 
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tlpRow);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Name = "TextTableRow";
            this.Size = new System.Drawing.Size(627, 40);
            this.tlpRow.ResumeLayout(false);
            this.tlpRow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

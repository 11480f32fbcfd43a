/*
 * Shared base for the word stage views. Render fills in the word and phonetic, and shows any
 * earlier result for this stage as a tick or a cross. SetAnswer records an answer on the shown
 * word object and shows its mark. SaveAnswer turns that answer into a QueueAnswer for the current
 * task's paper controller. The saved flag links the two methods: recording an answer clears it and
 * submitting sets it, so the same answer is handed over once. Subclasses call base.Render first
 * and then add their own controls.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 单词各环节视图的共同部分：单词、音标、示范音按钮与对错图标；记下作答与得分（答对得
    /// Consts.WordScore 分），交给试卷控制器的答案提交器。
    /// </summary>
    public class WordAnswerViewBase : WordTextViewBase
    {
        /// <summary>
        /// True once the current answer has been handed to the paper controller; cleared whenever a
        /// new answer is recorded.
        /// </summary>
        private bool saved;
        protected Label lbWord;
        protected Label lbPhonetic;
        protected PictureBox btnPlay;
        protected PictureBox picResult;

        public WordAnswerViewBase()
        {
            InitializeComponent();
        }

        protected override void Render()
        {
            base.Render();
            this.lbWord.Text = this._WordVO.Title;
            this.lbPhonetic.Text = this._WordVO.Phonetic;
            // The font is replaced only when App.PhoneticFont is set, and the designer's size is
            // kept.
            if (App.PhoneticFont != null)
            {
                this.lbPhonetic.Font = new System.Drawing.Font(App.PhoneticFont, this.lbPhonetic.Font.Size);
            }
            // The result this stage got last time, if any, shows as a tick or a cross.
            var result = ExamWordManager.Instance.GetWordResult(this._WordVO.Id, this._WordVO.Type);
            this.picResult.Visible = result != null;
            if (result != null)
            {
                this.picResult.Image = GetResultImage(result.Score);
            }
        }

        /// <summary>
        /// 选择与拼写环节：记下作答并显示对错
        /// </summary>
        protected void SetAnswer(string answer, bool correct)
        {
            this._WordVO.UserAnswer = answer;
            // Scoring is all or nothing: Consts.WordScore when correct, otherwise 0.
            this._WordVO.Score = correct ? Consts.WordScore : 0;
            this._WordVO.UserScore = correct ? "√" : "×";
            this.IsAnswered = true;
            this.saved = false;
            this.picResult.Image = GetResultImage(this._WordVO.Score);
            this.picResult.Visible = true;
        }

        /// <summary>
        /// 跟读环节传入录音文件路径；其余环节传空串，保存已记下的作答。每次作答只提交一次。
        /// </summary>
        public override void SaveAnswer(string content)
        {
            // A non-empty path counts as a new answer. An empty string keeps whatever SetAnswer
            // recorded.
            if (!string.IsNullOrEmpty(content))
            {
                this._WordVO.UserAnswer = content;
                this.IsAnswered = true;
                this.saved = false;
            }
            // For example, a second save with no new answer in between returns here and sends
            // nothing.
            if (!this.IsAnswered || this.saved)
            {
                return;
            }
            // The flag is set before the hand-off.
            this.saved = true;
            ExamManager.Instance.CurrentTaskInfo?.PaperController?.SaveAnswer(new QueueAnswer()
            {
                Id = this._WordVO.Id,
                No = this._WordVO.Number,
                TopicType = this._WordVO.Type,
                UserAnswer = this._WordVO.UserAnswer,
                UserScore = this._WordVO.Score
            });
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            PlayAudio(this._WordVO.Audio);
        }

        private void InitializeComponent()
        {
            this.lbWord = new System.Windows.Forms.Label();
            this.lbPhonetic = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.PictureBox();
            this.picResult = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResult)).BeginInit();
            this.SuspendLayout();
            // 
            // lbWord
            // 
            this.lbWord.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold);
            this.lbWord.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbWord.Location = new System.Drawing.Point(0, 10);
            this.lbWord.Name = "lbWord";
            this.lbWord.Size = new System.Drawing.Size(714, 50);
            this.lbWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbPhonetic
            // 
            this.lbPhonetic.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lbPhonetic.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbPhonetic.Location = new System.Drawing.Point(0, 60);
            this.lbPhonetic.Name = "lbPhonetic";
            this.lbPhonetic.Size = new System.Drawing.Size(714, 30);
            this.lbPhonetic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnPlay
            // 
            this.btnPlay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPlay.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play_circle_icon;
            this.btnPlay.Location = new System.Drawing.Point(604, 15);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.btnPlay.TabStop = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // picResult
            // 
            this.picResult.Location = new System.Drawing.Point(654, 15);
            this.picResult.Name = "picResult";
            this.picResult.Size = new System.Drawing.Size(40, 40);
            this.picResult.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picResult.TabStop = false;
            this.picResult.Visible = false;
            // 
            // WordAnswerViewBase
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbWord);
            this.Controls.Add(this.lbPhonetic);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.picResult);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F);
            this.Size = new System.Drawing.Size(714, 400);
            ((System.ComponentModel.ISupportInitialize)(this.btnPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResult)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Lays out a retell item view inside the inherited panel1. The top row holds a label and a round
 * icon button, and the row below is a top-down flow with a caption and the reference answer text.
 * Dispose releases the components container before the base dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;

using DRAVOFEN.Student.PC.UI.Properties;
using DRAVOFEN.Utils;
using DRAVOFEN.UI.Custom;
using Gdu.WinFormUI;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    public class RetellQuestionView : QuestionItemViewBase
    {
        private OralQuestionVo vo;

        private IContainer components = null;
        private TableLayoutPanel tlpContent;
        private FlowLayoutPanel flpAnswer;
        private Label lblAnswerText;
        private Label lblAnswer;
        private Panel pnlUserAnswerPlay;
        private DravofenButton dravofenButton3;
        private Label mivotoLable1;

        public RetellQuestionView()
        {
            InitializeComponent();
        }

        private void dravofenButton3_Click(object sender, EventArgs e)
        {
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
        /// tlpContent row 0 holds the play panel and row 1 the answer flow; the answer text wraps
        /// at 750px.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnlUserAnswerPlay = new System.Windows.Forms.Panel();
            this.dravofenButton3 = new DRAVOFEN.UI.Custom.DravofenButton();
            this.mivotoLable1 = new System.Windows.Forms.Label();
            this.flpAnswer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.lblAnswerText = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tlpContent.SuspendLayout();
            this.pnlUserAnswerPlay.SuspendLayout();
            this.flpAnswer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tlpContent);
            this.panel1.Size = new System.Drawing.Size(409, 255);
            // 
            // tlpContent
            // 
            this.tlpContent.AutoSize = true;
            this.tlpContent.BackColor = System.Drawing.Color.Transparent;
            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.Controls.Add(this.pnlUserAnswerPlay, 0, 0);
            this.tlpContent.Controls.Add(this.flpAnswer, 0, 1);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContent.Location = new System.Drawing.Point(0, 0);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 2;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpContent.Size = new System.Drawing.Size(409, 255);
            this.tlpContent.TabIndex = 11;
            // 
            // pnlUserAnswerPlay
            // 
            this.pnlUserAnswerPlay.AutoSize = true;
            this.pnlUserAnswerPlay.Controls.Add(this.dravofenButton3);
            this.pnlUserAnswerPlay.Controls.Add(this.mivotoLable1);
            this.pnlUserAnswerPlay.Location = new System.Drawing.Point(0, 0);
            this.pnlUserAnswerPlay.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.pnlUserAnswerPlay.Name = "pnlUserAnswerPlay";
            this.pnlUserAnswerPlay.Size = new System.Drawing.Size(111, 36);
            this.pnlUserAnswerPlay.TabIndex = 15;
            // 
            // dravofenButton3
            // 
            this.dravofenButton3.AutoSize = false;
            this.dravofenButton3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(183)))), ((int)(((byte)(245)))));
            this.dravofenButton3.CustomTheme = null;
            this.dravofenButton3.ForeImage = global::DRAVOFEN.Student.PC.UI.Properties.Resources.play2;
            this.dravofenButton3.ForeImageSize = new System.Drawing.Size(30, 30);
            this.dravofenButton3.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.dravofenButton3.ForePathGetter = null;
            this.dravofenButton3.ForePathSize = new System.Drawing.Size(0, 0);
            this.dravofenButton3.Image = null;
            this.dravofenButton3.Location = new System.Drawing.Point(78, 3);
            this.dravofenButton3.MainColor = System.Drawing.Color.White;
            this.dravofenButton3.Name = "dravofenButton3";
            this.dravofenButton3.RoundedRadius = 30;
            this.dravofenButton3.Size = new System.Drawing.Size(30, 30);
            this.dravofenButton3.SpaceBetweenPathAndText = 0;
            this.dravofenButton3.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Icon;
            this.dravofenButton3.TabIndex = 16;
            this.dravofenButton3.TextColor = System.Drawing.Color.Empty;
            this.dravofenButton3.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.dravofenButton3.UseVisualStyleBackColor = true;
            this.dravofenButton3.Click += new System.EventHandler(this.dravofenButton3_Click);
            // 
            // mivotoLable1
            // 
            this.mivotoLable1.AutoSize = true;
            this.mivotoLable1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.mivotoLable1.Location = new System.Drawing.Point(2, 7);
            this.mivotoLable1.Margin = new System.Windows.Forms.Padding(3);
            this.mivotoLable1.Name = "mivotoLable1";
            this.mivotoLable1.Size = new System.Drawing.Size(74, 21);
            this.mivotoLable1.TabIndex = 2;
            this.mivotoLable1.Text = "我的回答";
            // 
            // flpAnswer
            // 
            this.flpAnswer.AutoSize = true;
            this.flpAnswer.Controls.Add(this.lblAnswer);
            this.flpAnswer.Controls.Add(this.lblAnswerText);
            this.flpAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAnswer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAnswer.Location = new System.Drawing.Point(3, 46);
            this.flpAnswer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flpAnswer.Name = "flpAnswer";
            this.flpAnswer.Size = new System.Drawing.Size(403, 209);
            this.flpAnswer.TabIndex = 11;
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAnswer.Location = new System.Drawing.Point(0, 0);
            this.lblAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(90, 21);
            this.lblAnswer.TabIndex = 4;
            this.lblAnswer.Text = "参考答案：";
            // 
            // lblAnswerText
            // 
            this.lblAnswerText.AutoSize = true;
            this.lblAnswerText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAnswerText.Location = new System.Drawing.Point(3, 21);
            this.lblAnswerText.MaximumSize = new System.Drawing.Size(750, 0);
            this.lblAnswerText.Name = "lblAnswerText";
            this.lblAnswerText.Size = new System.Drawing.Size(50, 21);
            this.lblAnswerText.TabIndex = 3;
            this.lblAnswerText.Text = "xxxxx";
            // 
            // RetellQuestionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "RetellQuestionView";
            this.Size = new System.Drawing.Size(409, 317);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.pnlUserAnswerPlay.ResumeLayout(false);
            this.pnlUserAnswerPlay.PerformLayout();
            this.flpAnswer.ResumeLayout(false);
            this.flpAnswer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

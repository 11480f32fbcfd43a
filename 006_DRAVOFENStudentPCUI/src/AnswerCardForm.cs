/*
 * A modal answer-card dialog that subclasses fill in. AddNumber appends one round button per
 * question to the scrolling panel, and subclasses set lbCount themselves. The two buttons only set
 * DialogResult, which closes the form when it was opened with ShowDialog.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 答题卡窗口的共同部分：题号按钮区（已答高亮）、完成情况，提交与继续两个按钮。
    /// 继续返回 Cancel，提交返回构造时给出的结果。
    /// </summary>
    public class AnswerCardForm : DravofenBaseForm
    {
        private readonly DialogResult submitResult;
        protected FlowLayoutPanel flpCard;
        protected Label lbCount;
        private DravofenButton btnSubmit;
        private DravofenButton btnCancel;

        public AnswerCardForm(string submitText, string cancelText, DialogResult submitResult)
        {
            InitializeComponent();
            this.btnSubmit.Text = submitText;
            this.btnCancel.Text = cancelText;
            this.submitResult = submitResult;
        }

        /// <summary>
        /// 添加一个题号
        /// </summary>
        protected UcCircleButton AddNumber(string text, bool isDone)
        {
            // Answered questions take the Primary style and unanswered ones take Gray, the same
            // styles as the submit and continue buttons.
            var button = new UcCircleButton(text)
            {
                ButtonStyle = isDone ? DravofenButtonStyle.Primary : DravofenButtonStyle.Gray
            };
            this.flpCard.Controls.Add(button);
            return button;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The result was fixed in the constructor, so subclasses decide what submitting means
            // to their caller.
            this.DialogResult = this.submitResult;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.flpCard = new System.Windows.Forms.FlowLayoutPanel();
            this.lbCount = new System.Windows.Forms.Label();
            this.btnSubmit = new DRAVOFEN.UI.Custom.DravofenButton();
            this.btnCancel = new DRAVOFEN.UI.Custom.DravofenButton();
            this.SuspendLayout();
            // 
            // flpCard
            // 
            this.flpCard.AutoScroll = true;
            this.flpCard.BackColor = System.Drawing.Color.White;
            this.flpCard.Location = new System.Drawing.Point(20, 45);
            this.flpCard.Name = "flpCard";
            this.flpCard.Size = new System.Drawing.Size(526, 340);
            this.flpCard.TabIndex = 0;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.ForeColor = System.Drawing.Color.FromArgb(102, 102, 102);
            this.lbCount.Location = new System.Drawing.Point(20, 400);
            this.lbCount.Name = "lbCount";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(296, 435);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundedRadius = 8;
            this.btnCancel.Size = new System.Drawing.Size(110, 36);
            this.btnCancel.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Gray;
            this.btnCancel.TabIndex = 2;
            this.btnCancel.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(426, 435);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.RoundedRadius = 8;
            this.btnSubmit.Size = new System.Drawing.Size(110, 36);
            this.btnSubmit.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Primary;
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // AnswerCardForm
            // 
            this.ClientSize = new System.Drawing.Size(566, 491);
            this.Controls.Add(this.flpCard);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "AnswerCardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "答题卡";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

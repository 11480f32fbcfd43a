/*
 * A help dialog for reading practice: a fixed instruction label and one button that closes the
 * dialog with OK.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// 朗读练习的使用说明
    /// </summary>
    public class dlgHelp : DravofenBaseForm
    {
        private Label lbHelp;
        private DravofenButton btnOK;

        public dlgHelp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lbHelp = new System.Windows.Forms.Label();
            this.btnOK = new DRAVOFEN.UI.Custom.DravofenButton();
            this.SuspendLayout();
            // 
            // lbHelp
            // 
            this.lbHelp.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbHelp.Location = new System.Drawing.Point(30, 50);
            this.lbHelp.Name = "lbHelp";
            this.lbHelp.Size = new System.Drawing.Size(506, 360);
            this.lbHelp.Text = "1. 点击播放按钮，听示范音。\r\n\r\n"
                + "2. 点击录音按钮开始跟读，读完后再点一次结束录音；到达最长时间时录音自动结束。\r\n\r\n"
                + "3. 录音提交后稍等片刻即显示评分：A+ 为优秀，A 至 D 为良好到需努力，E 为需要重读。点击评分可回放自己的录音。\r\n\r\n"
                + "4. 开启智能纠音后，单词中读错的部分以颜色标出，可点击音标查看发音要领。\r\n\r\n"
                + "5. 点击左侧目录或答题卡中的序号切换练习项；全部完成后在答题卡中提交。";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(228, 430);
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundedRadius = 8;
            this.btnOK.Size = new System.Drawing.Size(110, 36);
            this.btnOK.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Primary;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "知道了";
            this.btnOK.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dlgHelp
            // 
            this.ClientSize = new System.Drawing.Size(566, 491);
            this.Controls.Add(this.lbHelp);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "dlgHelp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "帮助";
            this.ResumeLayout(false);
        }
    }
}

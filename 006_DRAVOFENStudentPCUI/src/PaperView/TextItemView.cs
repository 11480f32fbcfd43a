/*
 * Shows one sentence of a passage as a row. IsChoice switches between large dark text on white and
 * small grey text on a transparent background. Render writes "Role：Title" when a role is present,
 * and shows the score label only in the result view when a score exists, coloured by
 * AppHelper.GetScoreColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 课文中的一句：当前句（IsChoice）突出显示，已评分时在句后显示等级
    /// </summary>
    public class TextItemView : TextViewBase
    {
        private bool isChoice;
        private Label lbTitle;
        private Label lbScore;

        public TextItemView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否当前句
        /// </summary>
        public bool IsChoice
        {
            get { return this.isChoice; }
            set
            {
                this.isChoice = value;
                this.lbTitle.ForeColor = value ? Color.FromArgb(51, 51, 51) : Color.FromArgb(153, 153, 153);
                // Every set creates a new Font, 15.75 points for the current sentence and 12
                // otherwise.
                this.lbTitle.Font = new Font("微软雅黑", value ? 15.75F : 12F);
                this.BackColor = value ? Color.White : Color.Transparent;
            }
        }

        protected override void Render()
        {
            base.Render();
            var vo = this.TextVo;
            // For example, Role "A" and Title "Hello" give "A：Hello"; an empty role leaves just
            // the title.
            this.lbTitle.Text = string.IsNullOrEmpty(vo.Role) ? vo.Title : vo.Role + "：" + vo.Title;
            this.lbScore.Visible = this.IsShowResultView && !string.IsNullOrEmpty(vo.UserScore);
            this.lbScore.Text = vo.UserScore;
            this.lbScore.ForeColor = AppHelper.GetScoreColor(vo.UserScore);
        }

        private void InitializeComponent()
        {
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbScore = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbScore
            // 
            this.lbScore.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbScore.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lbScore.Name = "lbScore";
            this.lbScore.Size = new System.Drawing.Size(60, 40);
            this.lbScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbScore.Visible = false;
            // 
            // TextItemView
            // 
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.lbScore);
            this.Name = "TextItemView";
            this.Size = new System.Drawing.Size(674, 60);
            this.ResumeLayout(false);
        }
    }
}

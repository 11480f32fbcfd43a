using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 全文朗读（背诵）：显示整篇课文
    /// </summary>
    public class TextReciteView : TextViewBase
    {
        /// <summary>
        /// 课文全文；主视图按其高度安排行高
        /// </summary>
        public Label lbTitle;

        public TextReciteView()
        {
            InitializeComponent();
        }

        protected override void Render()
        {
            base.Render();
            this.lbTitle.Text = this.TextVo.Title;
        }

        /// <summary>
        /// A label as tall as its text wrapped at MaximumSize's width (Mono sizes a label to one
        /// line), so that the main view's row for it shows the whole passage.
        /// </summary>
        private class PassageLabel : Label
        {
            public override int PreferredHeight
            {
                get { return GetPreferredSize(Size.Empty).Height; }
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                var size = base.GetPreferredSize(proposedSize);
                size.Height = TextRenderer.MeasureText(Text, Font, new Size(MaximumSize.Width, 0), TextFormatFlags.WordBreak).Height + Padding.Vertical;
                return size;
            }
        }

        private void InitializeComponent()
        {
            this.lbTitle = new PassageLabel();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 14.25F);
            this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lbTitle.Location = new System.Drawing.Point(10, 10);
            this.lbTitle.MaximumSize = new System.Drawing.Size(650, 0);
            this.lbTitle.Name = "lbTitle";
            // 
            // TextReciteView
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.lbTitle);
            this.Name = "TextReciteView";
            this.Size = new System.Drawing.Size(674, 310);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Shows a notice page, with a centred title docked to the top and its description filling the
 * rest; BindContent copies the texts from the view object.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.View;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    ///<summary>
    ///提示信息（如“听力部分开始”）：标题居中，说明在下
    ///</summary>
    public class SimpleMessageView : UserControl
    {
        private Label lblTitle;
        private Label lblDescr;

        public SimpleMessageView()
        {
            this.InitializeComponent();
        }

        public void BindContent(SimpleMessageVo vo)
        {
            lblTitle.Text = vo.Title;
            lblDescr.Text = vo.Descr;
        }

        /// <summary>
        /// lblDescr is added before lblTitle, so WinForms docks the title first and the Fill label
        /// takes only the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.lblDescr = new Label();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("微软雅黑", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(50, 60, 50, 20);
            this.lblTitle.Size = new Size(479, 130);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblDescr
            // 
            this.lblDescr.Dock = DockStyle.Fill;
            this.lblDescr.Font = new Font("微软雅黑", 12F);
            this.lblDescr.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Padding = new Padding(50, 0, 50, 20);
            this.lblDescr.TextAlign = ContentAlignment.TopCenter;
            // 
            // SimpleMessageView
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.lblDescr);
            this.Controls.Add(this.lblTitle);
            this.Name = "SimpleMessageView";
            this.Size = new Size(479, 358);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows the program's version string in a label docked to the right, with its colour set through
 * TextColor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// Footer line with the program's version ("当前版本x.y.z.w") in TextColor.
    /// </summary>
    public class UcVersion : UserControl
    {
        private readonly Label lbVersion;

        public UcVersion()
        {
            this.lbVersion = new Label();
            this.SuspendLayout();
            this.lbVersion.AutoSize = true;
            this.lbVersion.Dock = DockStyle.Right;
            this.lbVersion.Font = new Font("微软雅黑", 9F);
            this.lbVersion.Padding = new Padding(0, 4, 10, 0);
            // The version text is read once at construction and is not refreshed afterwards.
            this.lbVersion.Text = App.GetVersionStr();
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lbVersion);
            this.Size = new Size(240, 22);
            this.ResumeLayout(false);
        }

        public Color TextColor
        {
            get { return lbVersion.ForeColor; }
            set { lbVersion.ForeColor = value; }
        }
    }
}

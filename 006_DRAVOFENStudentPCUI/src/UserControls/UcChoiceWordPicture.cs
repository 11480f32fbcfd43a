/*
 * Shows one lettered multiple-choice option: a radio button on the left and a zoomed picture
 * filling the rest. Setting Index labels the button, and clicking the picture selects the option
 * just as clicking the button does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcChoiceWordPicture : UserControl
    {
        private int index;

        public UcChoiceWordPicture()
        {
            InitializeComponent();
        }

        public System.Drawing.Image Image
        {
            get
            {
                return pictureBox1.Image;
            }
            set
            {
                pictureBox1.Image = value;
            }
        }
        /// <summary>
        /// 选项序号
        /// </summary>
        public int Index
        {
            get
            {
                return this.index;
            }
            set
            {
                // Tag also holds the 1-based index, so it can be read back from the control.
                this.index = value;
                this.Tag = this.index;
                // Index is 1-based: 1 gives 65, which is "A.", and 3 gives "C.".
                rdo.Text = ((char)(65 + index - 1)).ToString() + ".";
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Only the change to disabled is acted on. Removing the handler stops picture clicks
            // from selecting the option.
            if (!Enabled)
            {
                this.pictureBox1.Click -= this.pictureBox1_Click;
                this.rdo.Enabled = false;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            this.rdo.Checked = true;
        }
    }
}

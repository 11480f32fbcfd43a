/*
 * A base form built on GMForm with double buffering, a fixed size, no maximize or minimize box, no
 * icon and a default caption. Title and CloseButtonVisible are designer-visible aliases for Text
 * and ControlBox. Setting either one changes that same underlying property, so values set through
 * the old and new names cannot disagree.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.UI.Theme;

namespace DRAVOFEN.Student.PC.UI
{
    public class DravofenBaseForm : Gdu.WinFormUI.GMForm
    {
        private IContainer components;

        public DravofenBaseForm()
        {
            // Double buffering is turned on before the designer code runs, so drawing is buffered
            // from the first paint.
            this.DoubleBuffered = true;
            InitializeComponent();
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("窗体标题")]
        public string Title
        {
            get
            {
                return Text;
            }
            set
            {
                Text = value;
            }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Description("关闭按钮")]
        public bool CloseButtonVisible
        {
            get
            {
                return ControlBox;
            }
            set
            {
                ControlBox = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(DravofenBaseForm));
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(566, 491);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DravofenBaseForm";
            this.Resizable = false;
            this.ShowIcon = false;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}

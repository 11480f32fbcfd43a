/*
 * Provides a borderless, read-only rich text box in 13pt 微软雅黑 that resizes its own height to fit
 * its contents. It can optionally re-centre all text after each resize. It also rewrites incoming
 * focus messages so the box is handled as losing focus rather than gaining it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Custom
{
    public class DravofenRichTextBox : RichTextBox
    {
        private const int WM_SETFOCUS = 0x0007;
        private const int WM_KILLFOCUS = 0x0008;

        /// <summary>
        /// Backing field for IsTextCenter. It is read on every content resize.
        /// </summary>
        private bool textCenter = false;

        private System.ComponentModel.IContainer components;

        public DravofenRichTextBox()
            : base()
        {
            InitializeComponent();
            this.ReadOnly = true;
            this.WordWrap = true;
            this.Font = new Font("微软雅黑", 13.0F, System.Drawing.FontStyle.Regular);
            this.BorderStyle = BorderStyle.None;
            this.ScrollBars = RichTextBoxScrollBars.Both;
            this.ForeColor = Color.Black;
            this.BackColor = Color.White;
        }

        /// <summary>
        /// 根据txt长度来判定文本块是否需要居中 避免 文本过长导致的居中错乱
        /// </summary>
        [DefaultValue(false)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public bool IsTextCenter
        {
            get
            {
                return textCenter;
            }
            set
            {
                textCenter = value;
            }
        }

        /// <summary>
        /// The control's height follows the content rectangle reported by the control, so the box
        /// grows or shrinks with its text. When centring is on, it selects all text and centres it;
        /// this replaces any existing selection.
        /// </summary>
        protected override void OnContentsResized(ContentsResizedEventArgs e)
        {
            base.OnContentsResized(e);
            this.Height = e.NewRectangle.Height;
            if (IsTextCenter)
            {
                this.SelectAll();
                this.SelectionAlignment = HorizontalAlignment.Center;
            } 
        }

        /// <summary>
        /// WM_SETFOCUS is replaced with WM_KILLFOCUS before the base handler runs, so the native
        /// control handles every focus gain as a focus loss and does not run its normal set-focus
        /// handling, such as showing a caret.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SETFOCUS)
            {
                m.Msg = WM_KILLFOCUS;
            }
            base.WndProc(ref m);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

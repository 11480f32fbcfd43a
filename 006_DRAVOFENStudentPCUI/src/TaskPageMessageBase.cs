/*
 * Base for message pages: keeps the message panel centred and scaled to the page, and places the
 * page in the task layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.Pages;

namespace DRAVOFEN.Student.PC.UI {
    public partial class TaskPageMessageBase : View2 {
        public TaskPageMessageBase() {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        public override LayoutPage GetLayout() {
            return ViewTaskPageLayoutBack.Instance;
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);

            // At 770x594: h is 534, giving a 600x443 panel at (85, 37).
            int h = Height - 60;
            int w = (int)(Width * 0.78);
            int ch = (int)(h * 0.83);
            pnlMessageCon.Location = new Point((Width - w) / 2, (int)(h * 0.07));
            pnlMessageCon.Size = new Size(w, ch);
        }
    }
}

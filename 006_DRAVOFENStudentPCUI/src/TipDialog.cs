/*
 * Modal message dialog with a message label filling the body and a button strip along the bottom.
 * The static Show overloads build a dialog, size its client area (425 by 284 unless given), show
 * it modally and dispose it. Derived dialogs can add buttons made by CreateButton to pnlButtons,
 * and the strip's Layout handler recentres whichever buttons are visible.
 */
using System.Drawing;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    /// <summary>
    /// A modal message with an OK button ("确定"). Show returns how the dialog was closed: OK from
    /// the button, Cancel from the close box.
    /// </summary>
    public class TipDialog : DravofenBaseForm
    {
        protected Panel pnlContent;
        protected Label lbMessage;
        protected Panel pnlButtons;
        protected DravofenButton btnOK;

        public TipDialog()
        {
            InitializeComponent();
        }

        public TipDialog(string title, string msg)
            : this()
        {
            this.Title = title;
            this.lbMessage.Text = msg;
        }

        public static DialogResult Show(string msg)
        {
            return Show("提示", msg);
        }

        public static DialogResult Show(string title, string msg)
        {
            return Show(new TipDialog(title, msg), 425, 284);
        }

        public static DialogResult Show(string msg, int width, int height)
        {
            return Show(new TipDialog("提示", msg), width, height);
        }

        /// <summary>
        /// Shows dlg at width by height and disposes it once closed.
        /// </summary>
        protected static DialogResult Show(TipDialog dlg, int width, int height)
        {
            // The result of ShowDialog is returned before the using block disposes the dialog.
            using (dlg)
            {
                dlg.ClientSize = new Size(width, height);
                return dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Centres the visible buttons along the bottom strip, 20 pixels apart.
        /// </summary>
        private void pnlButtons_Layout(object sender, LayoutEventArgs e)
        {
            int total = 0;
            foreach (Control c in pnlButtons.Controls)
            {
                if (c.Visible)
                    total += c.Width + 20;
            }
            // One 120-wide button in a 425-wide strip gives total 140 and x = (425 - 140 + 20) / 2
            // = 152, so it spans 152 to 272. The trailing 20 is added back because the last button
            // has no gap after it.
            int x = (pnlButtons.Width - total + 20) / 2;
            // Walked backwards, so a button added after OK (ConfirmDialog's Cancel) sits on its left.
            for (int i = pnlButtons.Controls.Count - 1; i >= 0; i--)
            {
                Control c = pnlButtons.Controls[i];
                if (!c.Visible)
                    continue;
                // Centred vertically: a 40-high button in the 80-high strip sits at y 20.
                c.Location = new Point(x, (pnlButtons.Height - c.Height) / 2);
                x += c.Width + 20;
            }
        }

        /// <summary>
        /// Setting DialogResult on the button makes a click close the modal form with that result;
        /// OK is also the AcceptButton, so Enter gives OK.
        /// </summary>
        protected static DravofenButton CreateButton(string text, DialogResult result, Color mainColor, Color textColor)
        {
            return new DravofenButton
            {
                Cursor = Cursors.Hand,
                DialogResult = result,
                FlatStyle = FlatStyle.Flat,
                MainColor = mainColor,
                RoundedRadius = 4,
                Size = new Size(120, 40),
                Style = DravofenButtonStyle.radius_skin,
                Text = text,
                TextColor = textColor,
                TextFont = new Font("微软雅黑", 12F),
                UseVisualStyleBackColor = false
            };
        }

        private void InitializeComponent()
        {
            this.pnlContent = new Panel();
            this.lbMessage = new Label();
            this.pnlButtons = new Panel();
            this.btnOK = CreateButton("确定", DialogResult.OK, Color.FromArgb(67, 174, 233), Color.White);
            this.pnlContent.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbMessage
            // 
            this.lbMessage.Dock = DockStyle.Fill;
            this.lbMessage.Font = new Font("微软雅黑", 12F);
            this.lbMessage.ForeColor = Color.FromArgb(51, 51, 51);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Padding = new Padding(30, 20, 30, 0);
            this.lbMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = Color.White;
            this.pnlContent.Controls.Add(this.lbMessage);
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = Color.White;
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new Size(425, 80);
            this.pnlButtons.Layout += new LayoutEventHandler(this.pnlButtons_Layout);
            // 
            // TipDialog
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(425, 284);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlButtons);
            this.Name = "TipDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Title = "提示";
            this.TopMost = true;
            this.pnlContent.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

/*
 * A hint Label is laid over a borderless TextBox inside a frame that the control paints itself.
 * ShowWater decides whether the hint is visible. It runs on every text change, on focus gain and
 * loss, and after each layout, and it also invalidates so the focus-dependent border colour is
 * repainted. OnLayout places both children inside a padding that grows with Radius, and OnPaint
 * fills and outlines the frame. Focus that reaches the control itself is forwarded to the inner
 * TextBox.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Gdu.WinFormUI.MyGraphics;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// A one-line text box in a rounded frame that shows a grey hint (WaterText) while it is empty
    /// and not focused. Text, MaxLength, ReadOnly and TextAlign are those of the inner box.
    /// </summary>
    public class UcWaterTextBox : UserControl
    {
        private readonly TextBox txtInput;
        private readonly Label lbWater;
        private int m_Radius;

        public UcWaterTextBox()
        {
            // Double buffering and ResizeRedraw make the self-drawn frame repaint cleanly when the
            // control is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.txtInput = new TextBox();
            this.lbWater = new Label();
            this.SuspendLayout();
            this.txtInput.BorderStyle = BorderStyle.None;
            this.txtInput.BackColor = Color.White;
            this.txtInput.Font = new Font("微软雅黑", 11F);
            this.txtInput.TextChanged += (s, e) => ShowWater();
            this.txtInput.GotFocus += (s, e) => ShowWater();
            this.txtInput.LostFocus += (s, e) => ShowWater();
            this.lbWater.AutoSize = false;
            this.lbWater.BackColor = Color.White;
            this.lbWater.Font = this.txtInput.Font;
            this.lbWater.ForeColor = Color.FromArgb(170, 170, 170);
            this.lbWater.TextAlign = ContentAlignment.MiddleLeft;
            this.lbWater.Cursor = Cursors.IBeam;
            // Clicking the hint focuses the TextBox, whose GotFocus handler then hides the hint.
            this.lbWater.Click += (s, e) => this.txtInput.Focus();
            // Controls added first sit on top in the z-order, so the hint covers the TextBox while
            // it is visible.
            this.Controls.Add(this.lbWater);
            this.Controls.Add(this.txtInput);
            this.Size = new Size(238, 40);
            this.ResumeLayout(false);
        }

        public bool IsPassword
        {
            // '\0' means no masking character, so any other PasswordChar counts as password mode.
            get { return txtInput.PasswordChar != '\0'; }
            set { txtInput.PasswordChar = value ? '●' : '\0'; }
        }

        /// <summary>
        /// Corner radius of the frame; 0 draws square corners.
        /// </summary>
        public int Radius
        {
            get { return m_Radius; }
            set
            {
                m_Radius = value;
                // The inner padding depends on the radius, so the children are laid out again
                // before the repaint.
                PerformLayout();
                Invalidate();
            }
        }

        public string WaterText
        {
            get { return lbWater.Text; }
            set { lbWater.Text = value; }
        }

        public Color WaterTextColor
        {
            get { return lbWater.ForeColor; }
            set { lbWater.ForeColor = value; }
        }

        public int MaxLength
        {
            get { return txtInput.MaxLength; }
            set { txtInput.MaxLength = value; }
        }

        public bool ReadOnly
        {
            get { return txtInput.ReadOnly; }
            set { txtInput.ReadOnly = value; }
        }

        public HorizontalAlignment TextAlign
        {
            get { return txtInput.TextAlign; }
            set { txtInput.TextAlign = value; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return txtInput.Text; }
            set { txtInput.Text = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Forwards focus so that typing always goes to the inner TextBox.
            txtInput.Focus();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            txtInput.Focus();
        }

        private void ShowWater()
        {
            // The hint shows only when the box is both empty and unfocused, and it hides as soon
            // as either changes.
            lbWater.Visible = txtInput.Text.Length == 0 && !txtInput.Focused;
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // For example, with Radius 10 the padding is 13, so at the default width of 238 both
            // children get a width of 212. Math.Max keeps the width at 0 when the control is
            // narrower than twice the padding.
            int padding = 8 + m_Radius / 2;
            int width = Math.Max(0, Width - padding * 2);
            // The TextBox keeps its own height and is centred vertically.
            txtInput.SetBounds(padding, (Height - txtInput.Height) / 2, width, txtInput.Height);
            // The hint takes the full inner height, so a tall fallback font is not clipped away.
            lbWater.SetBounds(padding, 1, width, Math.Max(0, Height - 2));
            // Layout can run before any text or focus event, so visibility is settled here as
            // well.
            ShowWater();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Width-1 and Height-1 keep the outline's right and bottom edges inside the client
            // area.
            var rect = new Rectangle(0, 0, Width - 1, Height - 1);
            // A radius of 0 uses RoundStyle.None, which gives square corners.
            using (GraphicsPath path = GraphicsPathHelper.CreateRoundedRect(rect, m_Radius, m_Radius > 0 ? RoundStyle.All : RoundStyle.None, false))
            using (var brush = new SolidBrush(Color.White))
            using (var pen = new Pen(txtInput.Focused ? Color.FromArgb(84, 180, 239) : Color.FromArgb(204, 204, 204)))
            {
                e.Graphics.FillPath(brush, path);
                e.Graphics.DrawPath(pen, path);
            }
        }
    }
}

/*
 * Draws a translucent overlay. The Opaque style stops the control from erasing its own background,
 * and WS_EX_TRANSPARENT lets the windows beneath paint first. OnPaint then fills the client area
 * with BackColor at the Alpha level, so whatever lies underneath shows through the tint.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Components
{
    public class MaskLayer : System.Windows.Forms.Control
    {
        private System.ComponentModel.IContainer components;

        public MaskLayer()
        {
            SetStyle(System.Windows.Forms.ControlStyles.Opaque, true);
            InitializeComponent();
        }

        [System.ComponentModel.Category("MaskLayer")]
        [System.ComponentModel.Description("设置透明度")]
        private int Alpha { get; set; } = 125;

        protected override void OnPaint(PaintEventArgs pe)
        {
            // With Alpha 125 and a black BackColor, the fill is roughly half-opaque black over the
            // content beneath.
            using (SolidBrush sb = new SolidBrush(Color.FromArgb(this.Alpha, this.BackColor)))
            {
                pe.Graphics.FillRectangle(sb, ClientRectangle);
            }
            base.OnPaint(pe);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x20; // Turn on WS_EX_TRANSPARENT  
                return cp;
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
            components = new System.ComponentModel.Container();
        }
    }
}

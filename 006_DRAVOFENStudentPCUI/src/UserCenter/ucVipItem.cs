/*
 * Shows one privilege card: an icon in a rounded left panel, a title and a description, filled
 * with sample values in InitializeComponent. Image, Title and Desc read and write
 * pictureBox1.Image, label1.Text and label2.Text directly and hold no state of their own. They are
 * marked Browsable so they can be set in the designer.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gdu.WinFormUI;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserCenter
{
    public class ucVipItem : UserControl
    {
        private IContainer components;

        private DravofenPanel dravofenPanel1;

        private DravofenPanel dravofenPanel2;

        public PictureBox pictureBox1;

        public Label label1;

        public Label label2;

        public ucVipItem()
        {
            this.InitializeComponent();
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("图片")]
        public Image Image
        {
            get => this.pictureBox1.Image;
            set => this.pictureBox1.Image = value;
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("特权")]
        public string Title
        {
            get => label1.Text;
            set => label1.Text = value;
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("特权描述")]
        public string Desc
        {
            get => this.label2.Text;
            set => this.label2.Text = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The card is fixed at 240 wide; the inner panel may be 105 to 115 high, and the control's
        /// bottom padding of 2 gives its 106 minimum height.
        /// </summary>
        private void InitializeComponent()
        {
            this.dravofenPanel1 = new DravofenPanel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.dravofenPanel2 = new DravofenPanel();
            this.pictureBox1 = new PictureBox();
            this.dravofenPanel1.SuspendLayout();
            this.dravofenPanel2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.BackColor = Color.Transparent;
            this.dravofenPanel1.BorderColor = Color.FromArgb(237, 237, 237);
            this.dravofenPanel1.BorderLineStyle = ButtonBorderStyle.Solid;
            this.dravofenPanel1.BorderType = ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new Padding(1);
            this.dravofenPanel1.Controls.Add(this.label2);
            this.dravofenPanel1.Controls.Add(this.label1);
            this.dravofenPanel1.Controls.Add(this.dravofenPanel2);
            this.dravofenPanel1.Dock = DockStyle.Fill;
            this.dravofenPanel1.Location = new Point(0, 0);
            this.dravofenPanel1.MaximumSize = new Size(240, 115);
            this.dravofenPanel1.MinimumSize = new Size(240, 105);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Radius = 20;
            this.dravofenPanel1.RadiusBackColor = Color.White;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel1.Size = new Size(240, 105);
            this.dravofenPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = Color.FromArgb(60, 60, 60);
            this.label2.Location = new Point(125, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "发音及时纠偏";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 14.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = Color.FromArgb(60, 60, 60);
            this.label1.Location = new Point(117, 22);
            this.label1.Name = "label1";
            this.label1.Size = new Size(88, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "智能纠音";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // dravofenPanel2
            // 
            this.dravofenPanel2.BorderColor = Color.Empty;
            this.dravofenPanel2.BorderLineStyle = ButtonBorderStyle.None;
            this.dravofenPanel2.BorderType = ButtonBorderType.Ellipse;
            this.dravofenPanel2.BorderWidth = new Padding(0);
            this.dravofenPanel2.Controls.Add(this.pictureBox1);
            this.dravofenPanel2.Dock = DockStyle.Left;
            this.dravofenPanel2.Location = new Point(0, 0);
            this.dravofenPanel2.Name = "dravofenPanel2";
            this.dravofenPanel2.Padding = new Padding(10);
            this.dravofenPanel2.Radius = 50;
            this.dravofenPanel2.RadiusBackColor = Color.FromArgb(255, 250, 235);
            this.dravofenPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel2.Size = new Size(107, 105);
            this.dravofenPanel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources._01;
            this.pictureBox1.Location = new Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(87, 85);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // ucVipItem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.dravofenPanel1);
            this.MinimumSize = new Size(240, 106);
            this.Name = "ucVipItem";
            this.Padding = new Padding(0, 0, 0, 2);
            this.Size = new Size(240, 106);
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.dravofenPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

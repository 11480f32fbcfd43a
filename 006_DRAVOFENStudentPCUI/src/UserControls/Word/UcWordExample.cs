/*
 * Shows a word example as a picture above an English line above a Chinese line, stacked in a
 * one-column table with fixed row heights. The constructor builds that layout, and ShowExample
 * replaces all three contents in a single call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls.Word
{
    /// <summary>
    /// 词例展示组件
    /// </summary>
    public class UcWordExample : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox picImage;
        private Label lbExampleEn;
        private Label lbExampleCH;

        /// <summary>
        /// 词例展示组件构造函数
        /// </summary>
        public UcWordExample()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 展示例句
        /// </summary>
        /// <param name="ch">中文例句</param>
        /// <param name="en">英文例句</param>
        /// <param name="image">配图</param>
        public void ShowExample(string ch, string en, Image image)
        {
            // Each argument is assigned directly to its control; the picture box uses Zoom mode,
            // so any image is scaled to fit its 196x120 area while keeping its proportions.
            lbExampleCH.Text = ch;
            lbExampleEn.Text = en;
            picImage.Image = image;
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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lbExampleCH = new Label();
            this.lbExampleEn = new Label();
            this.picImage = new PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lbExampleCH, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbExampleEn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.picImage, 0, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 126F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.tableLayoutPanel1.Size = new Size(551, 196);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lbExampleCH
            // 
            this.lbExampleCH.Dock = DockStyle.Fill;
            this.lbExampleCH.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbExampleCH.ForeColor = Color.Gray;
            this.lbExampleCH.Location = new Point(3, 166);
            this.lbExampleCH.Margin = new Padding(3, 3, 3, 0);
            this.lbExampleCH.Name = "lbExampleCH";
            this.lbExampleCH.Size = new Size(545, 30);
            this.lbExampleCH.TabIndex = 5;
            this.lbExampleCH.Text = "例句";
            this.lbExampleCH.TextAlign = ContentAlignment.TopCenter;
            // 
            // lbExampleEn
            // 
            this.lbExampleEn.AutoSize = true;
            this.lbExampleEn.Dock = DockStyle.Fill;
            this.lbExampleEn.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbExampleEn.ForeColor = Color.Gray;
            this.lbExampleEn.Location = new Point(3, 130);
            this.lbExampleEn.Margin = new Padding(3, 4, 3, 0);
            this.lbExampleEn.Name = "lbExampleEn";
            this.lbExampleEn.Size = new Size(545, 33);
            this.lbExampleEn.TabIndex = 4;
            this.lbExampleEn.Text = "例句";
            this.lbExampleEn.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // picImage
            // 
            this.picImage.Anchor = AnchorStyles.None;
            this.picImage.BackColor = Color.Transparent;
            this.picImage.Location = new Point(177, 3);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(196, 120);
            this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 3;
            this.picImage.TabStop = false;
            // 
            // UcWordExample
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 249, 255);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UcWordExample";
            this.Size = new Size(551, 196);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

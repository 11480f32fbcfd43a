/*
 * A numbered answer field made of a number label, a borderless TextBox and a one-pixel grey panel
 * that serves as the underline. Number and Value read and write those controls directly.
 */
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 带题号的下划线输入框
    /// </summary>
    public class UcUnderlineTextBox : UserControl
    {
        /// <summary>
        /// 输入框样式
        /// </summary>
        public enum CStyle
        {
            Normal
        }

        private int number;
        private Label lblNo;
        private TextBox txtValue;
        private Panel pnlLine;

        public UcUnderlineTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 题号，0 及以下不显示
        /// </summary>
        public int Number
        {
            get { return this.number; }
            set
            {
                this.number = value;
                // For example, 3 shows "3.", while 0 or any negative value clears the label.
                this.lblNo.Text = value > 0 ? value + "." : "";
            }
        }

        public CStyle Style { get; set; }

        /// <summary>
        /// 输入的内容
        /// </summary>
        public string Value
        {
            get { return this.txtValue.Text; }
            set { this.txtValue.Text = value; }
        }

        private void InitializeComponent()
        {
            this.lblNo = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.lblNo.Location = new System.Drawing.Point(0, 6);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(0, 21);
            // 
            // txtValue
            // 
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtValue.Location = new System.Drawing.Point(36, 6);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(210, 22);
            this.txtValue.TabIndex = 0;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(153, 153, 153);
            this.pnlLine.Location = new System.Drawing.Point(36, 30);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(210, 1);
            // 
            // UcUnderlineTextBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.pnlLine);
            this.Name = "UcUnderlineTextBox";
            this.Size = new System.Drawing.Size(252, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

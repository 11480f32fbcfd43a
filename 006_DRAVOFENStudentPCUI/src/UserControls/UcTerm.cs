/*
 * A round numbered button. Setting Checked switches it between the Primary and Gray styles. A
 * click raises TermClickEvent with the UcTerm as sender but does not change Checked itself, so the
 * subscriber must set it.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 圆形序号：选中时高亮，点击时触发 TermClickEvent
    /// </summary>
    public class UcTerm : UserControl
    {
        private bool isChecked;
        private DravofenButton btnNum;

        /// <summary>
        /// 点击序号
        /// </summary>
        public event EventHandler TermClickEvent;

        public UcTerm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 序号文字
        /// </summary>
        public string Num
        {
            get { return this.btnNum.Text; }
            set { this.btnNum.Text = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Checked
        {
            get { return this.isChecked; }
            set
            {
                this.isChecked = value;
                // The style tracks the stored flag, so the highlight and Checked always agree.
                this.btnNum.Style = value ? DravofenButtonStyle.Primary : DravofenButtonStyle.Gray;
            }
        }

        private void btnNum_Click(object sender, EventArgs e)
        {
            this.TermClickEvent?.Invoke(this, e);
        }

        private void InitializeComponent()
        {
            this.btnNum = new DRAVOFEN.UI.Custom.DravofenButton();
            this.SuspendLayout();
            // 
            // btnNum
            // 
            this.btnNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNum.Name = "btnNum";
            this.btnNum.RoundedRadius = 34;
            this.btnNum.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Gray;
            this.btnNum.TabIndex = 0;
            this.btnNum.Text = "1";
            this.btnNum.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNum.Click += new System.EventHandler(this.btnNum_Click);
            // 
            // UcTerm
            // 
            this.Controls.Add(this.btnNum);
            this.Name = "UcTerm";
            this.Size = new System.Drawing.Size(34, 34);
            this.ResumeLayout(false);
        }
    }
}

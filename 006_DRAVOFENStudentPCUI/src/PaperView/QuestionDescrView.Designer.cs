namespace DRAVOFEN.Student.PC.UI.PaperView {
    /// <summary>
    ///引题
    ///</summary>
    public partial class QuestionDescrView : System.Windows.Forms.UserControl {
        
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        #region 自动生成成员
        
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        
        private System.Windows.Forms.Label lblDescr;
        
        private System.Windows.Forms.Panel pnlLine;
        
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        
        private System.Windows.Forms.Label lblTitle;
        
        #endregion 自动生成成员
        
        #region 引题的视图设置
        /// <summary>
        /// 引题视图会自动生成成员，这是视图的初始化方法
        /// </summary> 
        private void InitializeComponent() {
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlLine = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDescr = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoScroll = true;
            this.flowLayoutPanel2.Controls.Add(this.lblDescr);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 58);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(479, 300);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // pnlLine
            // 
            this.pnlLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(215)))));
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Location = new System.Drawing.Point(0, 57);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(479, 1);
            this.pnlLine.TabIndex = 11;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.lblTitle);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(479, 57);
            this.flowLayoutPanel3.TabIndex = 10;
            // 
            // lblDescr
            // 
            this.lblDescr.AutoSize = true;
            this.lblDescr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDescr.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblDescr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lblDescr.Location = new System.Drawing.Point(50, 20);
            this.lblDescr.Margin = new System.Windows.Forms.Padding(50, 20, 50, 20);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(122, 21);
            this.lblDescr.TabIndex = 1;
            this.lblDescr.Text = "听下面一段对话";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 13.5F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(10, 16);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(10, 16, 10, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(196, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "一、听后选择（10分）";
            // 
            // QuestionDescrView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.pnlLine);
            this.Controls.Add(this.flowLayoutPanel3);
            this.Name = "QuestionDescrView";
            this.Size = new System.Drawing.Size(479, 358);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 引题的视图设置
    }
}

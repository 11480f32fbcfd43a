namespace DRAVOFEN.Student.PC.UI
{
    partial class PageEndExam
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pageMessage = new DRAVOFEN.Student.PC.UI.PageMessage();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlMessageCon.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMessageCon
            // 
            this.pnlMessageCon.Controls.Add(this.label1);
            this.pnlMessageCon.Controls.Add(this.pageMessage);
            this.pnlMessageCon.Location = new System.Drawing.Point(85, 37);
            this.pnlMessageCon.Size = new System.Drawing.Size(600, 443);
            // 
            // pageMessage
            // 
            this.pageMessage.BackColor = System.Drawing.Color.White;
            this.pageMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMessage.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.答题完毕图;
            this.pageMessage.Location = new System.Drawing.Point(0, 0);
            this.pageMessage.Msg = "答题完毕";
            this.pageMessage.Msg2 = "请保持安静，等待监考老师允许后才能离开考场";
            this.pageMessage.Name = "pageMessage";
            this.pageMessage.Size = new System.Drawing.Size(600, 443);
            this.pageMessage.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(124, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "这是已经交卷了！";
            // 
            // PageEndExam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.Name = "PageEndExam";
            this.Size = new System.Drawing.Size(770, 594);
            this.pnlMessageCon.ResumeLayout(false);
            this.pnlMessageCon.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private PageMessage pageMessage;
        private System.Windows.Forms.Label label1;
    }
}

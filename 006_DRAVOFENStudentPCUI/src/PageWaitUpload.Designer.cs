namespace DRAVOFEN.Student.PC.UI {
    partial class PageWaitUpload {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.pageMessage = new PageMessage();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.pnlMessageCon.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMessageCon
            // 
            this.pnlMessageCon.Controls.Add(this.pageMessage);
            this.pnlMessageCon.Location = new System.Drawing.Point(85, 37);
            this.pnlMessageCon.Size = new System.Drawing.Size(600, 443);
            // 
            // pageMessage
            // 
            this.pageMessage.BackColor = System.Drawing.Color.White;
            this.pageMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageMessage.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.刷新;
            this.pageMessage.Location = new System.Drawing.Point(0, 0);
            this.pageMessage.Msg = "答卷包上传中，请稍候...";
            this.pageMessage.Msg2 = "";
            this.pageMessage.Name = "pageMessage";
            this.pageMessage.Size = new System.Drawing.Size(600, 443);
            this.pageMessage.TabIndex = 1;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // PageWaitUpload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Name = "PageWaitUpload";
            this.Size = new System.Drawing.Size(770, 594);
            this.pnlMessageCon.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private PageMessage pageMessage;
        private System.Windows.Forms.Timer timer;
    }
}

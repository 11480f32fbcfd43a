namespace DRAVOFEN.Student.PC.UI {
    partial class TaskPageMessageBase {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.pnlMessageCon = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlMessageCon
            // 
            this.pnlMessageCon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlMessageCon.BackColor = System.Drawing.Color.White;
            this.pnlMessageCon.Location = new System.Drawing.Point(87, 102);
            this.pnlMessageCon.Name = "pnlMessageCon";
            this.pnlMessageCon.Size = new System.Drawing.Size(342, 238);
            this.pnlMessageCon.TabIndex = 0;
            // 
            // TaskPageMessageBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMessageCon);
            this.Name = "TaskPageMessageBase";
            this.Size = new System.Drawing.Size(517, 443);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pnlMessageCon;
    }
}

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    partial class frmStudyMain
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel flpContents;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flpContents = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flpContents
            // 
            this.flpContents.AutoScroll = true;
            this.flpContents.BackColor = System.Drawing.Color.White;
            this.flpContents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpContents.Location = new System.Drawing.Point(0, 0);
            this.flpContents.Name = "flpContents";
            this.flpContents.Padding = new System.Windows.Forms.Padding(60, 8, 0, 0);
            this.flpContents.Size = new System.Drawing.Size(730, 642);
            this.flpContents.TabIndex = 0;
            // 
            // frmStudyMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flpContents);
            this.Name = "frmStudyMain";
            this.Size = new System.Drawing.Size(730, 642);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Panel showing the running version, the newest version and its release text from a version
 * response. The values are copied into the labels on Load, replacing the designer's placeholder
 * text.
 */
using System;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.Dialogs
{
    public class UpdateDownload : UserControl
    {
        /// <summary>
        /// Supplied by the constructor and read on Load, so it must be non-null before the control
        /// is shown.
        /// </summary>
        private DRAVOFEN.Student.PC.Core.ApiClient.VersionResponse response;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNew;
        private System.Windows.Forms.TextBox txtDescr;
        private System.Windows.Forms.Label lblCur;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;

        public UpdateDownload(DRAVOFEN.Student.PC.Core.ApiClient.VersionResponse response)
        {
            InitializeComponent();
            this.response = response;
        }

        private void UpdateDownload_Load(object sender, EventArgs e)
        {
            // The current version comes from the application itself, not from the response.
            this.lblCur.Text = App.GetVersionStr();
            this.lblNew.Text = response.LastVersion;
            this.txtDescr.Text = response.LastClientText;
        }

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
            this.lblNew = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.lblCur = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = true;
            this.lblNew.Location = new System.Drawing.Point(121, 50);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(89, 12);
            this.lblNew.TabIndex = 5;
            this.lblNew.Text = "1.0.6030.23232";
            // 
            // txtDescr
            // 
            this.txtDescr.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtDescr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDescr.Location = new System.Drawing.Point(121, 75);
            this.txtDescr.Multiline = true;
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.ReadOnly = true;
            this.txtDescr.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDescr.Size = new System.Drawing.Size(192, 96);
            this.txtDescr.TabIndex = 4;
            // 
            // lblCur
            // 
            this.lblCur.AutoSize = true;
            this.lblCur.Location = new System.Drawing.Point(121, 25);
            this.lblCur.Name = "lblCur";
            this.lblCur.Size = new System.Drawing.Size(89, 12);
            this.lblCur.TabIndex = 3;
            this.lblCur.Text = "1.0.6030.23232";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(50, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "更新信息：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "最新版本：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "当前版本：";
            // 
            // UpdateDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtDescr);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblCur);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Name = "UpdateDownload";
            this.Size = new System.Drawing.Size(363, 209);
            this.Load += new System.EventHandler(this.UpdateDownload_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

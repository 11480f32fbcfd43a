namespace DRAVOFEN.Student.PC.UI.PaperView {
    partial class dlgViewPhonetic {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dravofenPanel3 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.btnOper = new DRAVOFEN.UI.Custom.DravofenButton();
            this.dravofenPanel1 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.trtSkill = new DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.trtRemark = new DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox();
            this.dravofenPanel2 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dravofenPanel5 = new DRAVOFEN.UI.Custom.DravofenPanel();
            this.audioHandler1 = new DRAVOFEN.Student.PC.UI.Components.AudioHandler();
            this.ucReviewSymbolFile1 = new DRAVOFEN.Student.PC.UI.UserControls.UcSubject.UcReviewSymbolFile();
            this.tableLayoutPanel1.SuspendLayout();
            this.dravofenPanel3.SuspendLayout();
            this.dravofenPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.dravofenPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.dravofenPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dravofenPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.dravofenPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dravofenPanel2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 34);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(537, 550);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dravofenPanel3
            // 
            this.dravofenPanel3.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel3.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel3.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel3.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel3.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Controls.Add(this.btnOper);
            this.dravofenPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel3.Location = new System.Drawing.Point(0, 506);
            this.dravofenPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.dravofenPanel3.Name = "dravofenPanel3";
            this.dravofenPanel3.Radius = 10;
            this.dravofenPanel3.RadiusBackColor = System.Drawing.Color.White;
            this.dravofenPanel3.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel3.Size = new System.Drawing.Size(537, 44);
            this.dravofenPanel3.TabIndex = 2;
            // 
            // btnOper
            // 
            this.btnOper.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOper.AutoSize = false;
            this.btnOper.BackColor = System.Drawing.Color.Transparent;
            this.btnOper.BorderColor = System.Drawing.Color.Transparent;
            this.btnOper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOper.CustomTheme = null;
            this.btnOper.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOper.ForeColor = System.Drawing.Color.White;
            this.btnOper.ForeImage = null;
            this.btnOper.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnOper.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnOper.ForePathGetter = null;
            this.btnOper.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnOper.Image = null;
            this.btnOper.Location = new System.Drawing.Point(188, 6);
            this.btnOper.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(180)))), ((int)(((byte)(239)))));
            this.btnOper.Name = "btnOper";
            this.btnOper.RoundedRadius = 15;
            this.btnOper.Size = new System.Drawing.Size(160, 32);
            this.btnOper.SpaceBetweenPathAndText = 0;
            this.btnOper.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Custom;
            this.btnOper.TabIndex = 3;
            this.btnOper.Text = "继续答题";
            this.btnOper.TextColor = System.Drawing.Color.White;
            this.btnOper.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            this.btnOper.UseVisualStyleBackColor = false;
            this.btnOper.Click += new System.EventHandler(this.btnOper_Click);
            // 
            // dravofenPanel1
            // 
            this.dravofenPanel1.AutoScroll = true;
            this.dravofenPanel1.AutoSize = true;
            this.dravofenPanel1.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel1.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel1.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel1.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel1.Controls.Add(this.tableLayoutPanel2);
            this.dravofenPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel1.Location = new System.Drawing.Point(10, 5);
            this.dravofenPanel1.Margin = new System.Windows.Forms.Padding(10, 5, 10, 0);
            this.dravofenPanel1.Name = "dravofenPanel1";
            this.dravofenPanel1.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.dravofenPanel1.Radius = 10;
            this.dravofenPanel1.RadiusBackColor = System.Drawing.Color.White;
            this.dravofenPanel1.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel1.Size = new System.Drawing.Size(517, 162);
            this.dravofenPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.trtSkill, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.lbTitle, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.trtRemark, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 5);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(497, 152);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // trtSkill
            // 
            this.trtSkill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trtSkill.AutoSize = true;
            this.trtSkill.BackColor = System.Drawing.Color.White;
            this.trtSkill.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trtSkill.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.trtSkill.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.trtSkill.Location = new System.Drawing.Point(0, 74);
            this.trtSkill.Margin = new System.Windows.Forms.Padding(0);
            this.trtSkill.Name = "trtSkill";
            this.trtSkill.ReadOnly = true;
            this.trtSkill.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.trtSkill.Size = new System.Drawing.Size(497, 78);
            this.trtSkill.TabIndex = 4;
            this.trtSkill.Text = "1）舌尖微微伸出，置于上下门齿之间，舌身成扁平。\n2）气流由舌齿间泻出，摩擦成音，舌尖和下齿之间的气流通道非常窄小，气流从舌齿间的窄缝中泄出。";
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(0, 0);
            this.lbTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(497, 22);
            this.lbTitle.TabIndex = 2;
            this.lbTitle.Text = "/i:/";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // trtRemark
            // 
            this.trtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trtRemark.BackColor = System.Drawing.Color.White;
            this.trtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trtRemark.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.trtRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.trtRemark.Location = new System.Drawing.Point(0, 22);
            this.trtRemark.Margin = new System.Windows.Forms.Padding(0);
            this.trtRemark.Name = "trtRemark";
            this.trtRemark.ReadOnly = true;
            this.trtRemark.Size = new System.Drawing.Size(497, 52);
            this.trtRemark.TabIndex = 5;
            this.trtRemark.Text = "/i:/是元音音标，属于单元音、前元音及长元音。发音时张开嘴巴，嘴唇成扁平形向两边伸开，舌前部抬起，舌尖触下齿，像微笑，发音和“医”相似。";
            // 
            // dravofenPanel2
            // 
            this.dravofenPanel2.BackColor = System.Drawing.Color.Transparent;
            this.dravofenPanel2.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel2.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel2.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel2.Controls.Add(this.tableLayoutPanel3);
            this.dravofenPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel2.Location = new System.Drawing.Point(10, 172);
            this.dravofenPanel2.Margin = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this.dravofenPanel2.Name = "dravofenPanel2";
            this.dravofenPanel2.Radius = 10;
            this.dravofenPanel2.RadiusBackColor = System.Drawing.Color.White;
            this.dravofenPanel2.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.All;
            this.dravofenPanel2.Size = new System.Drawing.Size(517, 329);
            this.dravofenPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.dravofenPanel5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.ucReviewSymbolFile1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(517, 329);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // dravofenPanel5
            // 
            this.dravofenPanel5.BorderColor = System.Drawing.Color.Empty;
            this.dravofenPanel5.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.dravofenPanel5.BorderType = Gdu.WinFormUI.ButtonBorderType.Rectangle;
            this.dravofenPanel5.BorderWidth = new System.Windows.Forms.Padding(0);
            this.dravofenPanel5.Controls.Add(this.audioHandler1);
            this.dravofenPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dravofenPanel5.Location = new System.Drawing.Point(3, 226);
            this.dravofenPanel5.Name = "dravofenPanel5";
            this.dravofenPanel5.Radius = 0;
            this.dravofenPanel5.RadiusBackColor = System.Drawing.Color.Empty;
            this.dravofenPanel5.RoundStyle = Gdu.WinFormUI.MyGraphics.RoundStyle.None;
            this.dravofenPanel5.Size = new System.Drawing.Size(511, 153);
            this.dravofenPanel5.TabIndex = 28;
            // 
            // audioHandler1
            // 
            this.audioHandler1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.audioHandler1.BackColor = System.Drawing.Color.Transparent;
            this.audioHandler1.Location = new System.Drawing.Point(121, 6);
            this.audioHandler1.Name = "audioHandler1";
            this.audioHandler1.Size = new System.Drawing.Size(268, 87);
            this.audioHandler1.TabIndex = 1;
            // 
            // ucReviewSymbolFile1
            // 
            this.ucReviewSymbolFile1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucReviewSymbolFile1.Location = new System.Drawing.Point(3, 3);
            this.ucReviewSymbolFile1.Name = "ucReviewSymbolFile1";
            this.ucReviewSymbolFile1.Size = new System.Drawing.Size(511, 217);
            this.ucReviewSymbolFile1.TabIndex = 29;
            // 
            // dlgViewPhonetic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 590);
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconLeftMargin = 0;
            this.IconSize = new System.Drawing.Size(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgViewPhonetic";
            this.Resizable = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "音标练习";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.dravofenPanel3.ResumeLayout(false);
            this.dravofenPanel1.ResumeLayout(false);
            this.dravofenPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.dravofenPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.dravofenPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel1;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel2;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel3;
        private DRAVOFEN.UI.Custom.DravofenButton btnOper;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DRAVOFEN.UI.Custom.DravofenPanel dravofenPanel5;
        private DRAVOFEN.Student.PC.UI.Components.AudioHandler audioHandler1;
        private DRAVOFEN.Student.PC.UI.UserControls.UcSubject.UcReviewSymbolFile ucReviewSymbolFile1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lbTitle;
        private DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox trtRemark;
        private DRAVOFEN.Student.PC.UI.Custom.DravofenRichTextBox trtSkill;
    }
}

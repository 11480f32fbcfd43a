namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class AnswerFillingQuestionView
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
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.flpAnswer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnswer = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.flpInput = new System.Windows.Forms.FlowLayoutPanel();
            this.ucUnderlineTextBox1 = new DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox();
            this.ucUnderlineTextBox2 = new DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox();
            this.ucUnderlineTextBox4 = new DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox();
            this.picDesc = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.tlpContent.SuspendLayout();
            this.flpAnswer.SuspendLayout();
            this.flpInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tlpContent);
            this.panel1.Size = new System.Drawing.Size(594, 249);
            // 
            // tlpContent
            // 
            this.tlpContent.AutoSize = true;
            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpContent.Controls.Add(this.flpAnswer, 0, 2);
            this.tlpContent.Controls.Add(this.label5, 0, 0);
            this.tlpContent.Controls.Add(this.flpInput, 0, 1);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpContent.Location = new System.Drawing.Point(0, 0);
            this.tlpContent.Margin = new System.Windows.Forms.Padding(5);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 3;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpContent.Size = new System.Drawing.Size(594, 249);
            this.tlpContent.TabIndex = 10;
            // 
            // flpAnswer
            // 
            this.flpAnswer.Controls.Add(this.lblAnswer);
            this.flpAnswer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpAnswer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpAnswer.Location = new System.Drawing.Point(3, 132);
            this.flpAnswer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.flpAnswer.Name = "flpAnswer";
            this.flpAnswer.Size = new System.Drawing.Size(588, 107);
            this.flpAnswer.TabIndex = 1;
            // 
            // lblAnswer
            // 
            this.lblAnswer.AutoSize = true;
            this.lblAnswer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblAnswer.Location = new System.Drawing.Point(0, 0);
            this.lblAnswer.Margin = new System.Windows.Forms.Padding(0);
            this.lblAnswer.Name = "lblAnswer";
            this.lblAnswer.Size = new System.Drawing.Size(90, 21);
            this.lblAnswer.TabIndex = 0;
            this.lblAnswer.Text = "参考答案：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label5.Location = new System.Drawing.Point(5, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(5, 0, 5, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(154, 22);
            this.label5.TabIndex = 7;
            this.label5.Text = "请在如下区域作答：";
            // 
            // flpInput
            // 
            this.flpInput.AutoSize = true;
            this.flpInput.Controls.Add(this.ucUnderlineTextBox1);
            this.flpInput.Controls.Add(this.ucUnderlineTextBox2);
            this.flpInput.Controls.Add(this.ucUnderlineTextBox4);
            this.flpInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpInput.Location = new System.Drawing.Point(3, 32);
            this.flpInput.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.flpInput.Name = "flpInput";
            this.flpInput.Size = new System.Drawing.Size(588, 90);
            this.flpInput.TabIndex = 10;
            // 
            // ucUnderlineTextBox1
            // 
            this.ucUnderlineTextBox1.AutoSize = true;
            this.ucUnderlineTextBox1.BackColor = System.Drawing.Color.White;
            this.ucUnderlineTextBox1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ucUnderlineTextBox1.Location = new System.Drawing.Point(5, 5);
            this.ucUnderlineTextBox1.Margin = new System.Windows.Forms.Padding(5);
            this.ucUnderlineTextBox1.Name = "ucUnderlineTextBox1";
            this.ucUnderlineTextBox1.Number = 0;
            this.ucUnderlineTextBox1.Size = new System.Drawing.Size(252, 35);
            this.ucUnderlineTextBox1.Style = DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox.CStyle.Normal;
            this.ucUnderlineTextBox1.TabIndex = 0;
            this.ucUnderlineTextBox1.Value = "";
            // 
            // ucUnderlineTextBox2
            // 
            this.ucUnderlineTextBox2.AutoSize = true;
            this.ucUnderlineTextBox2.BackColor = System.Drawing.Color.White;
            this.ucUnderlineTextBox2.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ucUnderlineTextBox2.Location = new System.Drawing.Point(267, 5);
            this.ucUnderlineTextBox2.Margin = new System.Windows.Forms.Padding(5);
            this.ucUnderlineTextBox2.Name = "ucUnderlineTextBox2";
            this.ucUnderlineTextBox2.Number = 0;
            this.ucUnderlineTextBox2.Size = new System.Drawing.Size(252, 35);
            this.ucUnderlineTextBox2.Style = DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox.CStyle.Normal;
            this.ucUnderlineTextBox2.TabIndex = 1;
            this.ucUnderlineTextBox2.Value = "";
            // 
            // ucUnderlineTextBox4
            // 
            this.ucUnderlineTextBox4.AutoSize = true;
            this.ucUnderlineTextBox4.BackColor = System.Drawing.Color.White;
            this.ucUnderlineTextBox4.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.ucUnderlineTextBox4.Location = new System.Drawing.Point(5, 50);
            this.ucUnderlineTextBox4.Margin = new System.Windows.Forms.Padding(5);
            this.ucUnderlineTextBox4.Name = "ucUnderlineTextBox4";
            this.ucUnderlineTextBox4.Number = 0;
            this.ucUnderlineTextBox4.Size = new System.Drawing.Size(252, 35);
            this.ucUnderlineTextBox4.Style = DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox.CStyle.Normal;
            this.ucUnderlineTextBox4.TabIndex = 3;
            this.ucUnderlineTextBox4.Value = "";
            // 
            // picDesc
            // 
            this.picDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.picDesc.ErrorImage = null;
            this.picDesc.InitialImage = null;
            this.picDesc.Location = new System.Drawing.Point(0, 0);
            this.picDesc.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.picDesc.Name = "picDesc";
            this.picDesc.Size = new System.Drawing.Size(106, 65);
            this.picDesc.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picDesc.TabIndex = 6;
            this.picDesc.TabStop = false;
            // 
            // AnswerFillingQuestionView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "AnswerFillingQuestionView";
            this.Size = new System.Drawing.Size(594, 311);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.flpAnswer.ResumeLayout(false);
            this.flpAnswer.PerformLayout();
            this.flpInput.ResumeLayout(false);
            this.flpInput.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tlpContent;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox picDesc;
        private System.Windows.Forms.Label lblAnswer;
        private System.Windows.Forms.FlowLayoutPanel flpInput;
        private DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox ucUnderlineTextBox1;
        private DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox ucUnderlineTextBox2;
        private DRAVOFEN.Student.PC.UI.UserControls.UcUnderlineTextBox ucUnderlineTextBox4;
        private System.Windows.Forms.FlowLayoutPanel flpAnswer;



    }
}

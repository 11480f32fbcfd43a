using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    partial class QuestionItemViewBase
    {
        private System.ComponentModel.IContainer components = null;
        protected FlowLayoutPanel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private TableLayoutPanel _tlpMain;
        private Label lblScore;
        private FlowLayoutPanel _flpPic;
        private PictureBox picDesc;
        private Label lblTitle;

        private void InitializeComponent()
        {
            this._tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblScore = new System.Windows.Forms.Label();
            this._flpPic = new System.Windows.Forms.FlowLayoutPanel();
            this.picDesc = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._tlpMain.SuspendLayout();
            this._flpPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // _tlpMain
            // 
            this._tlpMain.AutoSize = true;
            this._tlpMain.BackColor = System.Drawing.Color.Transparent;
            this._tlpMain.ColumnCount = 1;
            this._tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tlpMain.Controls.Add(this.lblScore, 0, 2);
            this._tlpMain.Controls.Add(this._flpPic, 0, 1);
            this._tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this._tlpMain.Dock = System.Windows.Forms.DockStyle.Top;
            this._tlpMain.Location = new System.Drawing.Point(0, 0);
            this._tlpMain.Name = "_tlpMain";
            this._tlpMain.RowCount = 3;
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tlpMain.Size = new System.Drawing.Size(399, 137);
            this._tlpMain.TabIndex = 13;
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(187)))), ((int)(((byte)(85)))));
            this.lblScore.Location = new System.Drawing.Point(3, 106);
            this.lblScore.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(160, 21);
            this.lblScore.TabIndex = 14;
            this.lblScore.Text = "本题得分：0分/1.5分";
            // 
            // _flpPic
            // 
            this._flpPic.AutoSize = true;
            this._flpPic.Controls.Add(this.picDesc);
            this._flpPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this._flpPic.Location = new System.Drawing.Point(0, 31);
            this._flpPic.Margin = new System.Windows.Forms.Padding(0);
            this._flpPic.Name = "_flpPic";
            this._flpPic.Size = new System.Drawing.Size(399, 75);
            this._flpPic.TabIndex = 13;
            // 
            // picDesc
            // 
            this.picDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(355, 21);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "1. Where will the boy leave for next Tuesday?";
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panel1.Location = new System.Drawing.Point(0, 137);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 280);
            this.panel1.TabIndex = 14;
            // 
            // QuestionItemViewBase
            // 
            this.AutoSize = true;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._tlpMain);
            this.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.Name = "QuestionItemViewBase";
            this.Size = new System.Drawing.Size(399, 417);
            this._tlpMain.ResumeLayout(false);
            this._tlpMain.PerformLayout();
            this._flpPic.ResumeLayout(false);
            this._flpPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

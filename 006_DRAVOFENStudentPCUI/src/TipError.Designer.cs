namespace DRAVOFEN.Student.PC.UI
{
    partial class TipError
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
            this.picEmpty = new System.Windows.Forms.PictureBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.btnJoinClass = new DRAVOFEN.UI.Custom.DravofenButton();
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).BeginInit();
            this.SuspendLayout();
            // 
            // picEmpty
            // 
            this.picEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picEmpty.Image = global::DRAVOFEN.Student.PC.UI.Properties.Resources.empty;
            this.picEmpty.Location = new System.Drawing.Point(0, 0);
            this.picEmpty.Name = "picEmpty";
            this.picEmpty.Size = new System.Drawing.Size(881, 355);
            this.picEmpty.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picEmpty.TabIndex = 0;
            this.picEmpty.TabStop = false;
            // 
            // lbMsg
            // 
            this.lbMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbMsg.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.lbMsg.Location = new System.Drawing.Point(0, 355);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(881, 170);
            this.lbMsg.TabIndex = 1;
            this.lbMsg.Text = "请先去手机端加入班级";
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnJoinClass
            // 
            this.btnJoinClass.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnJoinClass.AutoSize = false;
            this.btnJoinClass.BackColor = System.Drawing.Color.Transparent;
            this.btnJoinClass.BorderColor = System.Drawing.Color.Transparent;
            this.btnJoinClass.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnJoinClass.CustomTheme = null;
            this.btnJoinClass.ForeColor = System.Drawing.Color.White;
            this.btnJoinClass.ForeImage = null;
            this.btnJoinClass.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnJoinClass.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Left;
            this.btnJoinClass.ForePathGetter = null;
            this.btnJoinClass.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnJoinClass.Image = null;
            this.btnJoinClass.Location = new System.Drawing.Point(339, 355);
            this.btnJoinClass.MainColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(180)))), ((int)(((byte)(239)))));
            this.btnJoinClass.Name = "btnJoinClass";
            this.btnJoinClass.RoundedRadius = 10;
            this.btnJoinClass.Size = new System.Drawing.Size(191, 43);
            this.btnJoinClass.SpaceBetweenPathAndText = 0;
            this.btnJoinClass.Style = DRAVOFEN.UI.Custom.DravofenButtonStyle.Student;
            this.btnJoinClass.TabIndex = 3;
            this.btnJoinClass.Text = "加入班级";
            this.btnJoinClass.TextColor = System.Drawing.Color.White;
            this.btnJoinClass.TextFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnJoinClass.UseVisualStyleBackColor = false;
            this.btnJoinClass.Visible = false;
            this.btnJoinClass.Click += new System.EventHandler(this.btnJoinClass_Click);
            // 
            // TipError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnJoinClass);
            this.Controls.Add(this.picEmpty);
            this.Controls.Add(this.lbMsg);
            this.Name = "TipError";
            this.Size = new System.Drawing.Size(881, 525);
            ((System.ComponentModel.ISupportInitialize)(this.picEmpty)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.PictureBox picEmpty;
        private System.Windows.Forms.Label lbMsg;
        private DRAVOFEN.UI.Custom.DravofenButton btnJoinClass;
    }
}

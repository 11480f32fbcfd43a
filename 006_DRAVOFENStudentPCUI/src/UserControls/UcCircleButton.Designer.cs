namespace DRAVOFEN.Student.PC.UI.UserControls
{
    partial class UcCircleButton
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
            this.btnNo = new DRAVOFEN.UI.Custom.DravofenButton();
            this.SuspendLayout();
            // 
            // btnNo
            // 
            this.btnNo.AutoSize = false;
            this.btnNo.BorderColor = System.Drawing.Color.Empty;
            this.btnNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNo.CustomTheme = null;
            this.btnNo.ForeImage = null;
            this.btnNo.ForeImageSize = new System.Drawing.Size(0, 0);
            this.btnNo.ForePathAlign = Gdu.WinFormUI.ButtonImageAlignment.Center;
            this.btnNo.ForePathGetter = null;
            this.btnNo.ForePathSize = new System.Drawing.Size(0, 0);
            this.btnNo.Image = null;
            this.btnNo.Location = new System.Drawing.Point(3, 3);
            this.btnNo.MainColor = System.Drawing.Color.Empty;
            this.btnNo.Name = "btnNo";
            this.btnNo.RoundedRadius = 40;
            this.btnNo.Size = new System.Drawing.Size(40, 40);
            this.btnNo.SpaceBetweenPathAndText = 0;
            this.btnNo.TabIndex = 13;
            this.btnNo.Text = "1";
            this.btnNo.TextColor = System.Drawing.Color.Empty;
            this.btnNo.TextFont = new System.Drawing.Font("微软雅黑", 10.5F);
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // ucCircleButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNo);
            this.Name = "ucCircleButton";
            this.Size = new System.Drawing.Size(48, 46);
            this.ResumeLayout(false);

        }

        #endregion
        private DRAVOFEN.UI.Custom.DravofenButton btnNo;
    }
}

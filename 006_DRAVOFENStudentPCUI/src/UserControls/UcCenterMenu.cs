/*
 * The icon and text clicks are passed to the control's own OnClick, so clicking anywhere on the
 * item raises Menu_Click with the UcCenterMenu as sender. SetChoice changes the background and
 * text colour only when IsSupportChoice is true. IsSupportChoice defaults to false, so the item
 * must opt in before it can show as selected.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    /// <summary>
    /// 个人中心左侧的菜单项：图标加文字，点击时以自身为 sender 引发 Menu_Click
    /// </summary>
    public class UcCenterMenu : UserControl
    {
        private IContainer components;
        private PictureBox picLogo;
        private Label lbText;

        public UcCenterMenu()
        {
            InitializeComponent();
            // Clicks on the child controls do not reach the UserControl's Click on their own, so
            // both children forward to OnClick.
            this.picLogo.Click += (s, e) => OnClick(e);
            this.lbText.Click += (s, e) => OnClick(e);
        }

        /// <summary>
        /// 菜单点击
        /// </summary>
        public event EventHandler Menu_Click;

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("是否可选中")]
        public bool IsSupportChoice { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("菜单图标")]
        public Image Menu_Logo
        {
            get => this.picLogo.Image;
            set => this.picLogo.Image = value;
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), Description("菜单文字")]
        public string MenuText
        {
            get => this.lbText.Text;
            set => this.lbText.Text = value;
        }

        /// <summary>
        /// 设置选中状态；不可选中的菜单保持原样
        /// </summary>
        public void SetChoice(bool choice)
        {
            // Menus that cannot be selected ignore the call.
            if (!IsSupportChoice) return;
            this.BackColor = choice ? Color.White : Color.Transparent;
            this.lbText.ForeColor = choice ? Color.FromArgb(1, 162, 248) : Color.FromArgb(60, 60, 60);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // The sender is the menu item itself rather than the clicked child, so handlers can
            // tell which item was clicked.
            Menu_Click?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.lbText = new Label();
            ((ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.BackColor = Color.Transparent;
            this.picLogo.Dock = DockStyle.Left;
            this.picLogo.Location = new Point(0, 0);
            this.picLogo.Name = "picLogo";
            this.picLogo.Padding = new Padding(20, 0, 0, 0);
            this.picLogo.Size = new Size(44, 38);
            this.picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            // 
            // lbText
            // 
            this.lbText.BackColor = Color.Transparent;
            this.lbText.Dock = DockStyle.Fill;
            this.lbText.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lbText.ForeColor = Color.FromArgb(60, 60, 60);
            this.lbText.Location = new Point(44, 0);
            this.lbText.Name = "lbText";
            this.lbText.Padding = new Padding(6, 0, 0, 0);
            this.lbText.Size = new Size(171, 38);
            this.lbText.TabIndex = 1;
            this.lbText.Text = "菜单";
            this.lbText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UcCenterMenu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lbText);
            this.Controls.Add(this.picLogo);
            this.Cursor = Cursors.Hand;
            this.Name = "UcCenterMenu";
            this.Size = new Size(215, 38);
            ((ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

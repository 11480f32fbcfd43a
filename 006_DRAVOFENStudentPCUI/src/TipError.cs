/*
 * Page showing a message under an image. After ShowJoinClass it shows a join-class button instead,
 * and that button opens FrmJoinClass through App.ShowView.
 */
using System;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.UI.UserCenter;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class TipError : View2
    {
        public TipError()
        {
            InitializeComponent();
        }

        public TipError(string msg)
        {
            InitializeComponent();
            this.Msg = msg;
            btnJoinClass.Visible = false;
        }

        public void ShowJoinClass()
        {
            this.Msg = string.Empty;
            this.btnJoinClass.Visible = true;
        }

        /// <summary>
        /// Write-only; it just sets the label text.
        /// </summary>
        public string Msg
        {
            set { this.lbMsg.Text = value; }
        }

        private void btnJoinClass_Click(object sender, EventArgs e)
        {
            App.ShowView<FrmJoinClass>();
        }
    }
}

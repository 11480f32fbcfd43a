/*
 * Wraps one round numbered button and passes its clicks on through ButtonClickHanlder. A caller
 * may set the button's text and style.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVOFEN.Student.PC.UI.UserControls
{
    public partial class UcCircleButton : UserControl
    {
        // 定义事件处理程序  
        public event EventHandler ButtonClickHanlder;

        public UcCircleButton()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the inner button's Style directly, so no copy is kept in this control.
        /// </summary>
        [Editor(typeof(DRAVOFEN.UI.Custom.DravofenButtonStyle), typeof(DRAVOFEN.UI.Custom.DravofenButtonStyle)), Browsable(true),
    EditorBrowsable(EditorBrowsableState.Always)]
        public DRAVOFEN.UI.Custom.DravofenButtonStyle ButtonStyle
        {
            get { return this.btnNo.Style; }
            set { this.btnNo.Style = value; }
        }

        public UcCircleButton(string text)
        {
            InitializeComponent();
            // If the text is null or empty, the designer's default "1" stays on the button.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            this.btnNo.Text = text;
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            // With no subscriber, a click does nothing. The sender passed on is the inner button,
            // not this control.
            if (ButtonClickHanlder != null)
            {
                ButtonClickHanlder(sender, e);
            }
        }
    }
}

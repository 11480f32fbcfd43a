/*
 * Base Windows Forms form. It enables double buffering and adds extra window style bits in
 * CreateParams outside the designer. Derived forms can attach its handler to a title-bar control
 * so that a left press is forwarded to the window as a native message.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DRAVOFEN.Student.PC
{
    public class BaseForm : Form
    {

        private const long WM_GETMINMAXINFO = 0x0024;

        /// <summary>
        /// Sequential layout keeps the fields in declared order, which matches the native struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct MINMAXINFO
        {
            public POINTAPI ptReserved;
            public POINTAPI ptMaxSize;
            public POINTAPI ptMaxPosition;
            public POINTAPI ptMinTrackSize;
            public POINTAPI ptMaxTrackSize;
        };
        [StructLayout(LayoutKind.Sequential)]
        public struct POINTAPI
        {
            public int x;
            public int y;
        }

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Unicode)]
        public static extern IntPtr SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture", CharSet = CharSet.Unicode)]
        public static extern bool ReleaseCapture();

        public BaseForm()
        {
            DoubleBuffered = true;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams Params = base.CreateParams;
                // The extra style bits are skipped in the designer, so design-time rendering stays
                // unchanged.
                if (!this.DesignMode)
                {
                    Params.ExStyle |= 0x02000000;
                    Params.ExStyle |= 0x00080000;
                    Params.Style |= 0x00020000;
                    this.Opacity = 1;
                }
                return Params;
            }
        }
        protected void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released first so the press is no longer held by the clicked control
                // when the window gets the message.
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, (IntPtr)2, IntPtr.Zero);
            }
        }

    }
}

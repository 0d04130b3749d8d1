/*
 * Subclasses the main form's window so that its messages pass through WndProc. WndProc turns mouse
 * button messages into a GlobalMouseEventArgs and passes each message on to default handling
 * unless that event is marked handled. HookEventArgs carries the code and parameters of a hook
 * call.
 */
using System;
using System.Windows.Forms;

namespace MulticastTV
{
    #region Mouse Implementation
    public class GlobalMouse : NativeWindow
    {
        private const int WM_SETCURSOR = 0x0020;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_RBUTTONUP = 0x0205;
        private const int WM_MBUTTONUP = 0x0208;
        private const int WM_LBUTTONDBLCLK = 0x0203;
        private const int WM_RBUTTONDBLCLK = 0x0206;
        private const int WM_MBUTTONDBLCLK = 0x0209;
        private const int WM_MOUSEWHEEL = 522;

        private Form1 parent;

        /// <summary>
        /// Attaches in HandleCreated and releases in HandleDestroyed, so the subclass follows a
        /// recreated handle; constructing this after the handle exists attaches nothing until the
        /// next creation.
        /// </summary>
        public GlobalMouse(Form1 parent)
        {
            parent.HandleCreated += new EventHandler(OnHandleCreated);
            parent.HandleDestroyed += new EventHandler(OnHandleDestroyed);
            this.parent = parent;
        }

        internal void OnHandleCreated(object sender, EventArgs e)
        {
            AssignHandle(((Form1)sender).Handle);
        }

        internal void OnHandleDestroyed(object sender, EventArgs e)
        {
            ReleaseHandle();
        }

        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            // Only left and right down, up and double-click messages set a button; moves, the
            // wheel and middle-button messages keep None and a click count of 1.
            MouseButtons button = MouseButtons.None;

            switch (m.Msg)
            {
                case WM_LBUTTONUP:
                    button = MouseButtons.Left;
                    break;
                case WM_LBUTTONDOWN:
                case WM_LBUTTONDBLCLK:
                    button = MouseButtons.Left;
                    break;
                case WM_RBUTTONUP:
                    button = MouseButtons.Right;
                    break;
                case WM_RBUTTONDOWN:
                case WM_RBUTTONDBLCLK:
                    button = MouseButtons.Right;
                    break;
            }

            int clickCount = 1;
            if (button != MouseButtons.None)
            {
                if (m.Msg == WM_LBUTTONDBLCLK || m.Msg == WM_RBUTTONDBLCLK)
                {
                    clickCount = 2;
                }
            }

            // lParam packs two 16-bit values; HiWord supplies the first coordinate argument and
            // LoWord the second.
            GlobalMouseEventArgs e = new GlobalMouseEventArgs(false, button, clickCount,
                HiWord(m.LParam.ToInt32()),
                LoWord(m.LParam.ToInt32()), 0);

            if (e.Handled)
            {
                m.Msg = 0;
            }
            else
            {
                base.WndProc(ref m);
            }


        }

        /// <summary>
        /// Returns the upper 16 bits and keeps the sign when the top bit is set: 0xFFFF0005
        /// (-65531) shifts to -1, and 0x00030005 gives 3.
        /// </summary>
        public static int HiWord(int number)
        {
            if ((number & 0x80000000) == 0x80000000)
                return (number >> 16);
            else
                return (number >> 16) & 0xffff;
        }

        /// <summary>
        /// Returns the lower 16 bits as 0 to 65535 with no sign, so 0xFFFF0005 gives 5.
        /// </summary>
        public static int LoWord(int number)
        {
            return number & 0xffff;
        }

    }
    #endregion

    #region Keyboard Implementation
    public class HookEventArgs : EventArgs
    {
        public int HookCode;
        public IntPtr wParam;
        public IntPtr lParam;
    }
    #endregion
}

using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// Mouse event data of GlobalMouse, with a Handled flag that stops the message.
    /// </summary>
    public class GlobalMouseEventArgs : MouseEventArgs
    {
        private bool handled;

        public GlobalMouseEventArgs(bool handled, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            this.handled = handled;
        }

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
    }
}

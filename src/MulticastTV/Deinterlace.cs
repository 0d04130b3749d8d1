/*
 * Holds a deinterlacing on/off flag and a mode string, both set in the constructor and later
 * readable and writable through properties without any checks.
 */
namespace MulticastTV
{
    public class Deinterlace
    {
        private bool enabled;
        private string mode;

        public Deinterlace(bool _enabled, string _mode)
        {
            enabled = _enabled;
            mode = _mode;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public string Mode
        {
            get { return mode; }
            set { mode = value; }
        }
    }
}

using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// Process-wide state kept in static fields, so every form reads and writes the same values;
    /// nothing here synchronises access.
    /// </summary>
    public sealed class Globals
    {
        /// <summary>Globally define the interface by interface's ip.</summary>
        public static string interfaceip = "";

        /// <summary>Track number of recorder instances started</summary>
        public static int RecInstanceCount = 0;

        /// <summary>Track if recorder openned, don't allow open multiple time.</summary>
        public static bool RecTableAllreadyOpenned = false;

        /// <summary>Determine whether or not to use interface by index i.e.Surf to specific interface rather than by ip address</summary>
        public static bool determineInterfaceByIndex = false;

        /// <summary>Globally define the interface by interface's index.</summary>
        public static string interfaceindex = "";

        /// <summary>Globally store the vlc client args - gets written by start and used by Menu for taskbar channel list.</summary>
        public static string[] vlcargs = new string[100];

        /// <summary>Globally define the userapp path used for buildings specific paths like the ini file path.</summary>
        public static string UserAppPath = Application.UserAppDataPath;

        public Globals() { }
    }
}

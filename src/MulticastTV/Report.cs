/*
 * Builds a plain-text summary of the running setup when the form loads. Each item is formatted
 * into one slot of a string array from saved settings and helper classes: version, network
 * interfaces, NIC multicast support, Windows version, 64-bit status, video, EPG plugin and
 * recording formats. The slots are then appended to the rich text box, one line each.
 */
using System;
using System.Windows.Forms;

namespace MulticastTV
{
    public partial class Report : Form
    {
        public Report()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs through the Load event wired in InitializeComponent, so the text is filled in
        /// before the form first appears.
        /// </summary>
        private void Report_Load(object sender, EventArgs e)
        {
            Interfaces intf = new Interfaces();

            System.OperatingSystem osInfo = System.Environment.OSVersion;
            System.Version ver = osInfo.Version;

            string os="Unknown";

            // Only the NT platform is matched: 6.1 gives Windows 7, 6.0 Vista, 5.1 XP and 5.2 the
            // x64 edition; anything else stays Unknown.
            if (osInfo.Platform == PlatformID.Win32NT && ver.Major == 6 && ver.Minor == 1) {
                os = "Windows 7";
            } else if (osInfo.Platform == PlatformID.Win32NT && ver.Major == 6 && ver.Minor == 0) {
                os = "Windows Vista";
            } else if (osInfo.Platform == PlatformID.Win32NT && ver.Major == 5 && ver.Minor == 1) {
                os = "Windows Xp";
            } else if (osInfo.Platform == PlatformID.Win32NT && ver.Major == 5 && ver.Minor == 2) {
                os = "Windows Xp Professional x64";
            }

            string is64bit = "No";
            if (StandBy.Is64bitOS) {
                is64bit = "True";
            }

            string epgPlugin = "None";
            // The plugin is found by the name saved in settings; with no match the text stays
            // None, otherwise the instance name and version are joined with a space.
            if (GlobalP.Plugins.AvailablePlugins.Find(Properties.Settings.Default.EPGPlugin) != null)
                epgPlugin=GlobalP.Plugins.AvailablePlugins.Find(Properties.Settings.Default.EPGPlugin).Instance.Name+" "+GlobalP.Plugins.AvailablePlugins.Find(Properties.Settings.Default.EPGPlugin).Instance.Version;


            string[] system = new string[10];

            // Setting 1 shows Ip, 2 shows Index, and any other value shows Auto.
            string vistaHack="Auto";
            if(Properties.Settings.Default.VistaHack==1)
                vistaHack="Ip";

            else if(Properties.Settings.Default.VistaHack==2)
                vistaHack="Index";

            string recFormat = "";
            // The raw recording setting takes precedence over the chosen recording format.
            if (Properties.Settings.Default.RecRaw)
                recFormat = "Raw";
            else
                recFormat = Properties.Settings.Default.RecordingFormat;

            system[0] = "Ver:  " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            system[1] = "Network:  " + intf.networkInterfaceSummary();
            // int.Parse throws a FormatException on a non-numeric interface index, which ends this
            // handler early.
            system[2] = "Selected NIC:  supports multicast: " + intf.supportsMulticast(int.Parse(Globals.interfaceindex)) + ", identified by: " + vistaHack;
            system[3] = "OS:  " + os;
            system[4] = "64 bit:  " + is64bit;
            system[5] = "Video output:  " + Properties.Settings.Default.VideoOutV3;
            system[6] = "Video deinterlacing:  " + Properties.Settings.Default.VideoDeinterlaceMethodV1 + ", enabled: " + Properties.Settings.Default.VideoDeinterlace;
            system[8] = "Epg plugin:  " + epgPlugin;
            system[9] = "'Record now' format:  " + recFormat + ", timer recording format: Raw (default)";

            foreach (string entry in system)
                richTextBox1.AppendText(entry+"\n");

        }
    }
}

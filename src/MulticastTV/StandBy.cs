using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The start and the tray: the program keeps running in the tray while the main window is
    /// closed to it, and the tray menu reopens the window, tunes a channel or exits.
    /// </summary>
    static partial class StandBy
    {
        public static Form1 mainform;
        public static ContextMenu sysTrayMenu;
        public static bool toTray = false;
        private static NotifyIcon trayIcon;

        public static bool Is64bitOS
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            prepare();

            sysTrayMenu = new ContextMenu();
            sysTrayMenu.MenuItems.Add("Open", new EventHandler(open_Click));
            sysTrayMenu.MenuItems.Add(channelMenu());
            sysTrayMenu.MenuItems.Add("-");
            sysTrayMenu.MenuItems.Add("Exit", new EventHandler(exit_Click));
            trayIcon = new NotifyIcon();
            trayIcon.Icon = Properties.Resources.icon16x16;
            trayIcon.Text = "MulticastTV";
            trayIcon.ContextMenu = sysTrayMenu;
            trayIcon.DoubleClick += new EventHandler(open_Click);
            trayIcon.Visible = true;

            loadTimerJobs();
            showMainForm();
            Application.Run();
            saveTimerJobs();
            trayIcon.Visible = false;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// What everything after the start reads: the interface, the libVLC arguments, the
        /// lock password and the recording table.
        /// </summary>
        internal static void prepare()
        {
            selectInterface();
            Globals.vlcargs = vlcArguments();
            PasswordEncription.decrypt();
            if (File.Exists(recTableFile))
                RecTableContainer.dt.ReadXml(recTableFile);
        }

        /// <summary>
        /// Globals.interfaceip and interfaceindex name the interface of the InterfaceName setting,
        /// or the first working one that supports multicast.
        /// </summary>
        internal static void selectInterface()
        {
            NetworkInterface chosen = null;
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (ni.Name == Properties.Settings.Default.InterfaceName)
                {
                    chosen = ni; break;
                }
                if (chosen == null && ni.OperationalStatus == OperationalStatus.Up && ni.SupportsMulticast
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.Supports(NetworkInterfaceComponent.IPv4))
                    chosen = ni;
            }
            Globals.interfaceip = "0.0.0.0";
            Globals.interfaceindex = "-1";
            Globals.determineInterfaceByIndex = Properties.Settings.Default.VistaHack == 2;
            if (chosen == null)
                return;
            foreach (UnicastIPAddressInformation a in chosen.GetIPProperties().UnicastAddresses)
                if (a.Address.AddressFamily == AddressFamily.InterNetwork)
                    Globals.interfaceip = a.Address.ToString();
            IPv4InterfaceProperties p = chosen.GetIPProperties().GetIPv4Properties();
            if (p != null)
                Globals.interfaceindex = p.Index.ToString();
        }

        /// <summary>
        /// The libVLC arguments from the settings.
        /// </summary>
        internal static string[] vlcArguments()
        {
            Properties.Settings s = Properties.Settings.Default;
            List<string> args = new List<string>();
            args.Add("--no-video-title-show");
            args.Add("--no-snapshot-preview");
            if (s.AudioPrefLang != "") args.Add("--audio-language=" + s.AudioPrefLang);
            if (s.SubtitlePrefLang != "") args.Add("--sub-language=" + s.SubtitlePrefLang);
            if (s.AudioSync != 0) args.Add("--audio-desync=" + s.AudioSync);
            if (s.UserAgent != "") args.Add("--http-user-agent=" + s.UserAgent);
            if (s.VistaHack != 0 && s.InterfaceName != "") args.Add("--miface=" + s.InterfaceName);
            return args.ToArray();
        }

        private static MenuItem channelMenu()
        {
            MenuItem channels = new MenuItem("Channels");
            DataView dv = new DataView(ChannelTable.menu.Tables["Menu"], "", "Chan", DataViewRowState.CurrentRows);
            foreach (DataRowView r in dv)
            {
                MenuItem item = new MenuItem(r[1] + " " + r[2], new EventHandler(channel_Click));
                item.Tag = new ChannelData(r[0].ToString(), r[2].ToString(), (int)r[1], "@All", (bool)r[6], (bool)r[5]);
                channels.MenuItems.Add(item);
            }
            return channels;
        }

        private static void showMainForm()
        {
            if (mainform == null)
            {
                mainform = new Form1();
                mainform.Show();
            }
            mainform.Activate();
        }

        private static void open_Click(object sender, EventArgs e)
        {
            if (sysTrayMenu.MenuItems[0].Enabled)
                showMainForm();
        }

        private static void channel_Click(object sender, EventArgs e)
        {
            showMainForm();
            mainform.setChannel((ChannelData)((MenuItem)sender).Tag, "TRAY");
        }

        private static void exit_Click(object sender, EventArgs e)
        {
            if (mainform != null)
                mainform.Close();
            else
                Application.Exit();
        }

        /// <summary>
        /// Replaces the channel list with the one imported from file; several addresses of one
        /// channel ("language+address") become rows of their own.
        /// </summary>
        public static void fillChannelTable(string file)
        {
            bool needsAdditionalInfo = false;
            DataTable imported = Import.array(Application.StartupPath, Globals.UserAppPath, file, ref needsAdditionalInfo);
            DataTable t = ChannelTable.menu.Tables["Menu"];
            // A file that yields no channels leaves the current list as it was.
            if (imported.Rows.Count == 0) return;
            t.Clear();
            foreach (DataRow r in imported.Rows)
            {
                foreach (string entry in (string[])r["Ip"])
                    t.Rows.Add(menuRow(r, entry));
            }
        }

        /// <summary>
        /// The Menu row of one "language+address" entry of a channel that Import.array read.
        /// </summary>
        internal static object[] menuRow(DataRow r, string entry)
        {
            int plus = entry.IndexOf('+');
            string locked = r["Locked"].ToString();
            return new object[] { entry.Substring(plus + 1), r["Channel"], r["Name"], r["Group"], plus < 0 ? "" : entry.Substring(0, plus), false, locked != "0" && locked != "", r["EpgId"] };
        }
    }
}

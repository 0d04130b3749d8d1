/*
 * Binds the shared settings object to a property grid, lists the IPv4 interfaces in a combo box
 * and shows the pluginNames guide-name table in a grid. The export and password buttons act at
 * once. The settings, the interface choice and the guide names are committed only in FormClosing
 * when DialogResult is OK: it updates the interface setting and Globals, saves and reloads the
 * guide names, saves the settings and calls the parent's enableEpg. Any other close reloads the
 * stored settings and calls PasswordEncription.decrypt.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The preferences: every setting in a property grid, the channel list exports, the lock
    /// password, the network interface and the guide-name mapping. OK saves the settings; any other
    /// close throws the changes away.
    /// </summary>
    public class PreferencesForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button buttonAtvlist;
        private System.Windows.Forms.Button buttonCsv;
        private System.Windows.Forms.Button buttonM3u;
        private System.Windows.Forms.Button buttonM3uTano;
        private System.Windows.Forms.Button buttonVlm;
        private System.Windows.Forms.TextBox textBoxRtspServer;
        private System.Windows.Forms.Button buttonVlmM3u;
        private System.Windows.Forms.Button buttonGroups;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Button buttonPassword;
        private System.Windows.Forms.ComboBox comboBoxInterface;
        private System.Windows.Forms.DataGridView dataGridViewNames;
        private System.Windows.Forms.Button buttonNamesFile;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        /// <summary>IPv4 interface index of each entry of comboBoxInterface.</summary>
        List<int> interfaceIndexes = new List<int>();
        /// <summary>
        /// The main form, whose enableEpg is called after an OK close.
        /// </summary>
        Form1 parent;

        private void InitializeComponent()
        {
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonAtvlist = new System.Windows.Forms.Button();
            this.buttonCsv = new System.Windows.Forms.Button();
            this.buttonM3u = new System.Windows.Forms.Button();
            this.buttonM3uTano = new System.Windows.Forms.Button();
            this.buttonVlm = new System.Windows.Forms.Button();
            this.textBoxRtspServer = new System.Windows.Forms.TextBox();
            this.buttonVlmM3u = new System.Windows.Forms.Button();
            this.buttonGroups = new System.Windows.Forms.Button();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.buttonPassword = new System.Windows.Forms.Button();
            this.comboBoxInterface = new System.Windows.Forms.ComboBox();
            this.dataGridViewNames = new System.Windows.Forms.DataGridView();
            this.buttonNamesFile = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Location = new System.Drawing.Point(8, 8);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(420, 600);
            // 
            // export buttons
            // 
            this.buttonAtvlist.Text = "Export to atvlist...";
            this.buttonAtvlist.Click += new System.EventHandler(this.buttonAtvlist_Click);
            this.buttonCsv.Text = "Export to CSV...";
            this.buttonCsv.Click += new System.EventHandler(this.buttonCsv_Click);
            this.buttonM3u.Text = "Export to M3U...";
            this.buttonM3u.Click += new System.EventHandler(this.buttonM3u_Click);
            this.buttonM3uTano.Text = "Export to M3U with group, language and logo...";
            this.buttonM3uTano.Click += new System.EventHandler(this.buttonM3uTano_Click);
            this.buttonVlm.Text = "Export VLM server commands...";
            this.buttonVlm.Click += new System.EventHandler(this.buttonVlm_Click);
            this.buttonVlmM3u.Text = "Export RTSP playlist of the VLM server above...";
            this.buttonVlmM3u.Click += new System.EventHandler(this.buttonVlmM3u_Click);
            this.buttonGroups.Text = "Export groups";
            this.buttonGroups.Click += new System.EventHandler(this.buttonGroups_Click);
            // 
            // textBoxRtspServer: address of the VLM server for the RTSP playlist
            // 
            this.textBoxRtspServer.Name = "textBoxRtspServer";
            // 
            // textBoxPassword, buttonPassword
            // 
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.buttonPassword.Text = "Set lock password (empty: none)";
            this.buttonPassword.Click += new System.EventHandler(this.buttonPassword_Click);
            // 
            // comboBoxInterface
            // 
            this.comboBoxInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInterface.Name = "comboBoxInterface";
            // 
            // dataGridViewNames: channel name and guide name
            // 
            this.dataGridViewNames.AllowUserToAddRows = false;
            this.dataGridViewNames.Name = "dataGridViewNames";
            this.dataGridViewNames.Size = new System.Drawing.Size(320, 150);
            this.buttonNamesFile.Text = "Load guide names from file...";
            this.buttonNamesFile.Click += new System.EventHandler(this.buttonNamesFile_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(436, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Size = new System.Drawing.Size(344, 600);
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Controls.Add(newLabel("Channel list"));
            this.flowLayoutPanel1.Controls.Add(this.buttonAtvlist);
            this.flowLayoutPanel1.Controls.Add(this.buttonCsv);
            this.flowLayoutPanel1.Controls.Add(this.buttonM3u);
            this.flowLayoutPanel1.Controls.Add(this.buttonM3uTano);
            this.flowLayoutPanel1.Controls.Add(this.buttonGroups);
            this.flowLayoutPanel1.Controls.Add(newLabel("VLM server address"));
            this.flowLayoutPanel1.Controls.Add(this.textBoxRtspServer);
            this.flowLayoutPanel1.Controls.Add(this.buttonVlm);
            this.flowLayoutPanel1.Controls.Add(this.buttonVlmM3u);
            this.flowLayoutPanel1.Controls.Add(newLabel("Lock password"));
            this.flowLayoutPanel1.Controls.Add(this.textBoxPassword);
            this.flowLayoutPanel1.Controls.Add(this.buttonPassword);
            this.flowLayoutPanel1.Controls.Add(newLabel("Network interface"));
            this.flowLayoutPanel1.Controls.Add(this.comboBoxInterface);
            this.flowLayoutPanel1.Controls.Add(newLabel("Guide names"));
            this.flowLayoutPanel1.Controls.Add(this.dataGridViewNames);
            this.flowLayoutPanel1.Controls.Add(this.buttonNamesFile);
            foreach (Control c in this.flowLayoutPanel1.Controls)
            {
                if (!(c is Label))
                {
                    c.Width = 310;
                }
            }
            // 
            // buttonOK, buttonCancel
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(616, 616);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "OK";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(697, 616);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Cancel";
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(780, 648);
            this.Controls.Add(this.propertyGrid1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PreferencesForm_FormClosing);
            this.ResumeLayout(false);
        }

        private static Label newLabel(string text)
        {
            Label label = new Label();
            label.AutoSize = true;
            label.Text = text;
            return label;
        }

        public PreferencesForm(Form1 parent, string path, DataGridView grid)
        {
            InitializeComponent();
            this.parent = parent;
            // The grid edits Settings.Default itself, so changes live in memory until Save or
            // Reload runs at close.
            propertyGrid1.SelectedObject = Properties.Settings.Default;

            // Interfaces that carry an IPv4 address, by name, as the InterfaceName setting keeps them.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                // An adapter whose ipv4Address is "" (no IPv4 unicast address) is left out of both
                // lists.
                if (adapter.Supports(NetworkInterfaceComponent.IPv4) && ipv4Address(adapter) != "")
                {
                    // The index and the name are added together, so a combo position is also a
                    // position in interfaceIndexes.
                    interfaceIndexes.Add(adapter.GetIPProperties().GetIPv4Properties().Index);
                    comboBoxInterface.Items.Add(adapter.Name);
                }
            }
            // If the saved name matches no listed adapter, nothing is selected and SelectedIndex
            // stays -1, so OK then leaves the interface settings unchanged.
            comboBoxInterface.SelectedItem = Properties.Settings.Default.InterfaceName;

            // Channels added since the guide names were last loaded get an empty row.
            pluginNames.updateChannels();
            dataGridViewNames.DataSource = pluginNames.PluginDt;
        }

        /// <summary>
        /// Returns the first IPv4 unicast address in enumeration order, or "" when the adapter has
        /// none.
        /// </summary>
        private static string ipv4Address(NetworkInterface adapter)
        {
            foreach (UnicastIPAddressInformation addr in adapter.GetIPProperties().UnicastAddresses)
            {
                if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return addr.Address.ToString();
                }
            }
            return "";
        }

        /// <summary>
        /// Asks for the file to export to; null when the user cancels.
        /// </summary>
        private string exportFile(string extension)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.DefaultExt = extension;
            // Pairs a label with a pattern; for example, "csv" gives "csv (*.csv)|*.csv".
            sfd.Filter = extension + " (*." + extension + ")|*." + extension;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                return sfd.FileName;
            }
            return null;
        }

        private void buttonAtvlist_Click(object sender, EventArgs e)
        {
            string file = exportFile("atvlist");
            if (file != null)
                ExportToAtvlist.Start(file);
        }

        private void buttonCsv_Click(object sender, EventArgs e)
        {
            string file = exportFile("csv");
            if (file != null)
                new ExportToCSV().Start(file);
        }

        private void buttonM3u_Click(object sender, EventArgs e)
        {
            string file = exportFile("m3u");
            if (file != null)
                ExportToM3U.Start(file);
        }

        private void buttonM3uTano_Click(object sender, EventArgs e)
        {
            string file = exportFile("m3u");
            // The playlist is named after its file.
            if (file != null)
                new ExportToM3uTano().Start(file, Path.GetFileNameWithoutExtension(file));
        }

        private void buttonVlm_Click(object sender, EventArgs e)
        {
            string file = exportFile("vlm");
            if (file != null)
                new ExportToVLM().Vlm(file);
        }

        /// <summary>
        /// Passes the text of textBoxRtspServer as it stands at click time, without checking it
        /// here.
        /// </summary>
        private void buttonVlmM3u_Click(object sender, EventArgs e)
        {
            string file = exportFile("m3u");
            if (file != null)
                new ExportToVLM().M3u(file, textBoxRtspServer.Text);
        }

        private void buttonGroups_Click(object sender, EventArgs e)
        {
            new ExportGroups().Start();
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            // Takes effect at once, even if the form is later cancelled, because the value is set
            // before encrypt runs and the box is then cleared.
            PasswordEncription.Password = textBoxPassword.Text;
            PasswordEncription.encrypt();
            textBoxPassword.Clear();
        }

        private void buttonNamesFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "channel=guide name list, XMLTV (*.txt;*.xml)|*.txt;*.xml";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The loaded names reach storage only through savePluginNames on an OK close.
                pluginNames.loadFromCustomFile(ofd.FileName);
            }
        }

        private void PreferencesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (comboBoxInterface.SelectedIndex != -1)
                {
                    // The combo position gives the stored interface index, and the adapter is
                    // found again by that index to get the name for the setting and the IPv4
                    // address for Globals.interfaceip.
                    int index = interfaceIndexes[comboBoxInterface.SelectedIndex];
                    NetworkInterface adapter = new Interfaces().getAdapter(index);
                    Properties.Settings.Default.InterfaceName = adapter.Name;
                    Globals.interfaceindex = index.ToString();
                    Globals.interfaceip = ipv4Address(adapter);
                }
                // The guide-name table is written before loadNames(true) reads the names back, and
                // the settings are saved last.
                pluginNames.savePluginNames();
                pluginNames.loadNames(true);
                Properties.Settings.Default.Save();
                // A guide chosen here is in force without a restart.
                parent.enableEpg();
            }
            else
            {
                // Reads the stored settings back, which drops any property-grid edits that were
                // not saved.
                Properties.Settings.Default.Reload();
                PasswordEncription.decrypt();
            }
        }
    }
}

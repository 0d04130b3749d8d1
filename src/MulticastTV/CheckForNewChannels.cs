using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// Lists the channels of a playlist whose addresses are not yet in the channel list, and adds
    /// the checked ones to it.
    /// </summary>
    public class CheckForNewChannels : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ListView listView1;

        Form1 parent;

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // textBox1: the playlist
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(380, 20);
            // 
            // button1: choose the playlist
            // 
            this.button1.Location = new System.Drawing.Point(396, 9);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(30, 22);
            this.button1.Text = "...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2: check
            // 
            this.button2.Location = new System.Drawing.Point(432, 8);
            this.button2.Name = "button2";
            this.button2.Text = "Check";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listView1: the new channels
            // 
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.Add("Channel", 60);
            this.listView1.Columns.Add("Name", 150);
            this.listView1.Columns.Add("Group", 100);
            this.listView1.Columns.Add("Audio", 60);
            this.listView1.Columns.Add("Ip", 130);
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(10, 40);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(497, 300);
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // button3: add the checked channels
            // 
            this.button3.Location = new System.Drawing.Point(432, 348);
            this.button3.Name = "button3";
            this.button3.Text = "Add";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // CheckForNewChannels
            // 
            this.ClientSize = new System.Drawing.Size(517, 380);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.button3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "CheckForNewChannels";
            this.Text = "Check for new channels";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public CheckForNewChannels(Form1 parent)
        {
            InitializeComponent();
            this.parent = parent;
            textBox1.Text = Properties.Settings.Default.ChecForNewLastPlaylist;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.Filter = "atvlist, m3u, xls(spec. format), csv(spec. format), txt(m3u format) (*.atvlist;*.m3u;*.xls;*.csv;*.txt)|*.ATVLIST;*.M3U;*.XLS;*.CSV;*.TXT";
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                textBox1.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// Reads the playlist and lists each source whose address the Menu table does not hold.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ChecForNewLastPlaylist = textBox1.Text;
            bool needsAdditionalInfo = false;
            DataTable playlist = Import.array(Application.StartupPath, Globals.UserAppPath, textBox1.Text, ref needsAdditionalInfo);

            List<string> known = new List<string>();
            foreach (DataRow row in ChannelTable.menu.Tables["Menu"].Rows)
            {
                known.Add(row["Ip"].ToString());
            }

            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (DataRow row in playlist.Rows)
            {
                // Each source is "audio+address", as Import.array builds it.
                foreach (string source in (string[])row["Ip"])
                {
                    object[] menuRow = StandBy.menuRow(row, source);
                    string ip = (string)menuRow[0];
                    if (known.Contains(ip))
                    {
                        continue;
                    }
                    ListViewItem item = new ListViewItem(new string[] { row["Channel"].ToString(), row["Name"].ToString(), row["Group"].ToString(), (string)menuRow[4], ip });
                    item.Tag = menuRow;
                    listView1.Items.Add(item);
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Adds the checked channels to the Menu table, saves the channel list and refreshes the
        /// main window.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ListViewItem[] chosen = new ListViewItem[listView1.CheckedItems.Count];
            listView1.CheckedItems.CopyTo(chosen, 0);
            foreach (ListViewItem item in chosen)
            {
                ChannelTable.menu.Tables["Menu"].Rows.Add((object[])item.Tag);
                listView1.Items.Remove(item);
            }
            ChannelTable.menu.Tables["Menu"].WriteXml(Globals.UserAppPath + @"\..\channellist.xml");
            parent.channelManagementReconfiguration();
        }
    }
}

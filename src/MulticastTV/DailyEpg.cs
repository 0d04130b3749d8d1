using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The full-screen daily guide: the programmes of one channel in a table, the details of the
    /// selected one beside it. It opens on the channel playing and moves through the channels in
    /// number order; changeChannel tunes the one shown. Look and size come from the EPGDetails*
    /// settings, which zoomIn/zoomOut and toggleTransparent change.
    /// </summary>
    public class DailyEpg : Form
    {
        private Form1 parent;
        private Epg epg = new Epg();
        private List<ChannelData> channels = new List<ChannelData>();
        private int channelIndex;

        private Label channelLabel;
        private DataGridView table;
        private Panel detailsPanel;
        private Label detailsLabel;

        public DailyEpg(Form1 pr)
        {
            parent = pr;
            InitializeComponent();
            Owner = pr;
            epg.Finished += new Epg.EpgFinishedHandler(epg_Finished);
        }

        /// <summary>
        /// Opening it shows the channel playing; hidden it asks for nothing.
        /// </summary>
        private void DailyEpg_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
                return;
            channels.Clear();
            channelIndex = 0;
            ChannelData playing = parent.currentChannel;
            foreach (DataRowView r in new DataView(ChannelTable.menu.Tables["Menu"], "", "Chan", DataViewRowState.CurrentRows))
            {
                ChannelData cd = new ChannelData(r["Ip"].ToString(), r["Name"].ToString(), (int)r["Chan"], "@All",
                    r["Locked"] is bool && (bool)r["Locked"], r["Fav"] is bool && (bool)r["Fav"]);
                if (playing != null && cd.Ip == playing.Ip)
                    channelIndex = channels.Count;
                channels.Add(cd);
            }
            applyLook();
            showChannel(false, true);
        }

        public void table_UP()
        {
            if (table.CurrentRow != null && table.CurrentRow.Index > 0)
                table.CurrentCell = table.Rows[table.CurrentRow.Index - 1].Cells[0];
        }

        public void table_DOWN()
        {
            if (table.CurrentRow != null && table.CurrentRow.Index < table.Rows.Count - 1)
                table.CurrentCell = table.Rows[table.CurrentRow.Index + 1].Cells[0];
        }

        /// <summary>
        /// Goes to the next (or previous) channel, round at the ends; tune also plays it, load asks
        /// for its guide.
        /// </summary>
        public void setNextChannel(bool next, bool tune, bool load)
        {
            if (channels.Count == 0)
                return;
            channelIndex = (channelIndex + (next ? 1 : channels.Count - 1)) % channels.Count;
            showChannel(tune, load);
        }

        private void showChannel(bool tune, bool load)
        {
            if (channels.Count == 0)
                return;
            ChannelData cd = channels[channelIndex];
            channelLabel.Text = cd.Num + "  " + cd.Name + "    " + DateTime.Now.ToString("D");
            channelLabel.Tag = cd;
            table.Rows.Clear();
            detailsLabel.Text = "";
            if (tune)
                parent.setChannel(cd, "DAILY");
            // Locked channels get no guide request, as in the tree.
            if (load && !cd.Locked)
                epg.start(cd.Name, new epgResult(cd.Ip, cd.Name, "daily"));
        }

        /// <summary>
        /// Plays the channel shown and closes the guide.
        /// </summary>
        public void changeChannel()
        {
            if (channelLabel.Tag == null)
                return;
            Visible = false;
            parent.setChannel((ChannelData)channelLabel.Tag, "DAILY");
        }

        public void scroll_UP()
        {
            detailsPanel.AutoScrollPosition = new Point(0, Math.Max(0, -detailsPanel.AutoScrollPosition.Y - detailsPanel.Height / 2));
        }

        public void scroll_DOWN()
        {
            detailsPanel.AutoScrollPosition = new Point(0, -detailsPanel.AutoScrollPosition.Y + detailsPanel.Height / 2);
        }

        public void zoomIn()
        {
            zoom(1);
        }

        public void zoomOut()
        {
            zoom(-1);
        }

        private void zoom(int step)
        {
            Properties.Settings.Default.EPGDetailsTableFontSize = Math.Max(6, Properties.Settings.Default.EPGDetailsTableFontSize + step);
            Properties.Settings.Default.EPGDetailsFontSize = Math.Max(6, Properties.Settings.Default.EPGDetailsFontSize + step);
            Properties.Settings.Default.EPGDetailsTableRowSize = Math.Max(10, Properties.Settings.Default.EPGDetailsTableRowSize + 3 * step);
            applyLook();
        }

        /// <summary>
        /// Switches between the solid background and a see-through guide over the picture.
        /// </summary>
        public void toggleTransparent()
        {
            Properties.Settings.Default.EPGBackground = !Properties.Settings.Default.EPGBackground;
            applyLook();
        }

        private void epg_Finished(epgResult result)
        {
            if (InvokeRequired)
            {
                Invoke(new Epg.EpgFinishedHandler(epg_Finished), result);
                return;
            }
            // A request for a channel left meanwhile is dropped.
            ChannelData shown = (ChannelData)channelLabel.Tag;
            if (shown == null || shown.Ip != result.Ip)
                return;
            table.SelectionChanged -= table_SelectionChanged;
            table.Rows.Clear();
            List<DateTime> starts = new List<DateTime>();
            foreach (string[] programme in result.EpgData)
            {
                DateTime start = Epg.startTime(programme[0], result.DatetimeFormat);
                starts.Add(start);
                int row = table.Rows.Add(start.ToString("ddd HH:mm"), programme[1]);
                table.Rows[row].Tag = programme[3];
            }
            int current = Epg.onAir(starts);
            if (current >= 0)
            {
                table.Rows[current].DefaultCellStyle.ForeColor = Properties.Settings.Default.EPGHighTextColor;
                table.CurrentCell = table.Rows[current].Cells[0];
            }
            table.SelectionChanged += table_SelectionChanged;
            showDetails();
        }

        /// <summary>
        /// Details of the selected programme: title, date and categories, description, director and
        /// actors.
        /// </summary>
        private void showDetails()
        {
            detailsLabel.Text = "";
            if (table.CurrentRow == null || table.CurrentRow.Tag == null)
                return;
            string[] info = epg.details((string)table.CurrentRow.Tag);
            if (info == null)
                return;
            detailsLabel.Text = info[0] + "\n" + info[4] + "  " + info[1] + "\n\n" + info[2] + "\n\n"
                + info[5] + info[6] + "\n" + info[7] + info[8];
            sizeDetails();
            detailsPanel.AutoScrollPosition = new Point(0, 0);
        }

        private void table_SelectionChanged(object sender, EventArgs e)
        {
            showDetails();
        }

        private void DailyEpg_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyCode == Keys.Up) table_UP();
            else if (e.KeyCode == Keys.Down) table_DOWN();
            else if (e.KeyCode == Keys.Left) setNextChannel(false, false, true);
            else if (e.KeyCode == Keys.Right) setNextChannel(true, false, true);
            else if (e.KeyCode == Keys.Enter) changeChannel();
            else if (e.KeyCode == Keys.PageUp) scroll_UP();
            else if (e.KeyCode == Keys.PageDown) scroll_DOWN();
            else if (e.KeyCode == Keys.Add) zoomIn();
            else if (e.KeyCode == Keys.Subtract) zoomOut();
            else if (e.KeyCode == Keys.Escape) Visible = false;
            else
            {
                e.Handled = false;
                // The other keys (the guide key among them, which closes it) work as in the player.
                parent.KeyEventHandler(e.KeyCode, e.KeyData);
            }
        }

        private void DailyEpg_FormClosed(object sender, FormClosedEventArgs e)
        {
            epg.Finished -= epg_Finished;
            epg.Clean();
        }

        /// <summary>
        /// Colours, fonts and layout from the settings: the table takes EPGDetailsWidth percent of
        /// the width, the offsets are the margins.
        /// </summary>
        private void applyLook()
        {
            Properties.Settings s = Properties.Settings.Default;
            Opacity = s.EPGBackground ? 1.0 : 0.7;
            BackColor = s.EPGBackColor;
            table.BackgroundColor = s.EPGBackColor;
            table.GridColor = s.EPGBackColor;
            table.DefaultCellStyle.BackColor = s.EPGBackColor;
            table.DefaultCellStyle.ForeColor = s.EPGTextColor;
            channelLabel.ForeColor = s.EPGHighTextColor;
            detailsLabel.ForeColor = s.EPGTextColor;

            Font tableFont = new Font(s.EPGFont.FontFamily, s.EPGDetailsTableFontSize);
            channelLabel.Font = tableFont;
            table.DefaultCellStyle.Font = tableFont;
            table.RowTemplate.Height = s.EPGDetailsTableRowSize;
            foreach (DataGridViewRow row in table.Rows)
                row.Height = s.EPGDetailsTableRowSize;
            detailsLabel.Font = new Font(s.EPGFont.FontFamily, s.EPGDetailsFontSize);

            int h = s.EPGhorizontalOffset, v = s.EPGverticalOffset;
            int width = ClientSize.Width - 3 * h;
            channelLabel.SetBounds(h, v, ClientSize.Width - 2 * h, tableFont.Height * 2);
            int top = channelLabel.Bottom;
            table.SetBounds(h, top, width * s.EPGDetailsWidth / 100, Math.Max(0, ClientSize.Height - top - v));
            detailsPanel.SetBounds(table.Right + h, top, width - table.Width, table.Height);
            sizeDetails();
        }

        /// <summary>
        /// The details text wraps at the panel width and grows downwards; the panel scrolls it.
        /// </summary>
        private void sizeDetails()
        {
            int width = Math.Max(1, detailsPanel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth);
            detailsLabel.Size = TextRenderer.MeasureText(detailsLabel.Text, detailsLabel.Font, new Size(width, 0), TextFormatFlags.WordBreak);
            detailsLabel.Width = width;
        }

        private void InitializeComponent()
        {
            this.channelLabel = new Label();
            this.table = new DataGridView();
            this.detailsPanel = new Panel();
            this.detailsLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.detailsPanel.SuspendLayout();
            this.SuspendLayout();

            this.channelLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.AllowUserToResizeRows = false;
            this.table.ReadOnly = true;
            this.table.RowHeadersVisible = false;
            this.table.ColumnHeadersVisible = false;
            this.table.MultiSelect = false;
            this.table.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.table.BorderStyle = BorderStyle.None;
            this.table.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.table.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.table.ScrollBars = ScrollBars.Vertical;
            this.table.Columns.Add("Start", "Start");
            this.table.Columns.Add("Title", "Title");
            this.table.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.table.SelectionChanged += new EventHandler(this.table_SelectionChanged);

            this.detailsPanel.AutoScroll = true;
            this.detailsLabel.Location = new Point(0, 0);
            this.detailsPanel.Controls.Add(this.detailsLabel);

            this.Controls.Add(this.channelLabel);
            this.Controls.Add(this.table);
            this.Controls.Add(this.detailsPanel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.KeyPreview = true;
            this.Name = "DailyEpg";
            this.Text = "EPG";
            this.VisibleChanged += new EventHandler(this.DailyEpg_VisibleChanged);
            this.KeyDown += new KeyEventHandler(this.DailyEpg_KeyDown);
            this.FormClosed += new FormClosedEventHandler(this.DailyEpg_FormClosed);
            this.Resize += new EventHandler(delegate(object sender, EventArgs e) { applyLook(); });
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.detailsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MulticastTV
{
    public partial class Form1 : Form
    {
        //epg
        private Epg epg;
        private DailyEpg dailyEpg;

        /// <summary>
        /// The daily guide, made on first use because it needs this form.
        /// </summary>
        private DailyEpg daily
        {
            get
            {
                if (dailyEpg == null)
                    dailyEpg = new DailyEpg(this);
                return dailyEpg;
            }
        }

        internal ChannelData currentChannel
        {
            get { return curcd; }
        }

        /// <summary>
        /// Shows a guide result: "main_listview" fills listView1, "main" the full-screen popup
        /// with the programme on air and the next one. Raised on the guide's thread.
        /// </summary>
        private void epg_Finished(epgResult result)
        {
            if (InvokeRequired)
            {
                Invoke(new Epg.EpgFinishedHandler(epg_Finished), result);
                return;
            }
            List<DateTime> starts = new List<DateTime>();
            foreach (string[] programme in result.EpgData)
                starts.Add(Epg.startTime(programme[0], result.DatetimeFormat));

            if (result.Referer == "main_listview")
            {
                listView1.BeginUpdate();
                listView1.Items.Clear();
                for (int i = 0; i < starts.Count; i++)
                {
                    string[] programme = result.EpgData[i];
                    ListViewItem item = new ListViewItem(starts[i].ToString("HH:mm") + "  " + programme[1]);
                    item.SubItems.Add(programme[2]);
                    item.Tag = new object[] { starts[i], programme[3], result.Name, programme[1], result.Ip };
                    listView1.Items.Add(item);
                }
                listView1.EndUpdate();
                highlightCurrentEpgItem(true, true);
            }
            else if (result.Referer == "main" && epgWindow != null)
            {
                int i = Epg.onAir(starts);
                if (i < 0)
                    epgWindow.updateText("", "", DateTime.MinValue, DateTime.MinValue);
                else if (i + 1 < starts.Count)
                    epgWindow.updateText(starts[i].ToString("HH:mm") + " " + result.EpgData[i][1],
                        starts[i + 1].ToString("HH:mm") + " " + result.EpgData[i + 1][1], starts[i], starts[i + 1]);
                else
                    epgWindow.updateText(starts[i].ToString("HH:mm") + " " + result.EpgData[i][1], "", starts[i], DateTime.MinValue);
            }
        }

        /// <summary>
        /// Marks the programme on air in listView1 with the EPG highlight colour (with highlight
        /// false none is marked) and with scroll brings it into view.
        /// </summary>
        private void highlightCurrentEpgItem(bool highlight, bool scroll)
        {
            List<DateTime> starts = new List<DateTime>();
            foreach (ListViewItem item in listView1.Items)
                starts.Add((DateTime)((object[])item.Tag)[0]);
            int current = Epg.onAir(starts);

            // Colour only: Mono lays list items out in the list's font, so a wider one would clip.
            for (int i = 0; i < listView1.Items.Count; i++)
                listView1.Items[i].ForeColor = (highlight && i == current) ? Properties.Settings.Default.EPGHighTextColor : Properties.Settings.Default.EPGTextColor;
            if (scroll && current >= 0)
                listView1.EnsureVisible(current);
        }
    }
}

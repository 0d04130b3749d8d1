using System;
using System.Windows.Forms;
using System.IO;
using System.Data;

namespace MulticastTV
{
    static class ExportToM3U
    {
        /// <summary>
        /// Writes the Menu table as an extended M3U playlist, one title line and one address line
        /// per row, sorted by channel number.
        /// </summary>
        public static void Start(string file)
        {
            // CreateText replaces any existing file and writes UTF-8 without a byte order mark.
            StreamWriter stream = File.CreateText(file);
            // #EXTM3U must be the first line for players to read the #EXTINF title lines.
            stream.WriteLine("#EXTM3U");
            int chan = 0;
            string lastname = "";
            DataView dv = ChannelTable.menu.Tables["Menu"].DefaultView;
            // Sorting by Chan puts rows with the same number next to each other, which the
            // comparison with the previous row relies on.
            dv.Sort = "Chan";
            
            foreach (DataRowView drv in dv)
            {
                // Columns are read by position: 0 address, 1 channel number (must hold an int, or
                // the cast throws), 2 name, 4 audio.
                string addr = drv[0].ToString();
                int chn = (int)drv[1];
                string name = drv[2].ToString();
                string audio = drv[4].ToString();
                // A row gets the plain title only if its number and its name both differ from the
                // previous row and its number is not 0. Otherwise the audio is added, e.g. a
                // second row for channel 5 becomes "5 - News (eng)". Channel 0 rows always get
                // the audio.
                if ((chan != chn) && (lastname != name) && chn!=0)
                {
                    stream.WriteLine("#EXTINF:0," + chn + " - " + name);
                    // Addresses without a scheme get PlaylistPrefix in front. Addresses that
                    // already contain "://" are written as they are.
                    if (!(addr.Contains("://")))
                    {
                        stream.WriteLine(Properties.Settings.Default.PlaylistPrefix + addr);
                    }
                    else
                    {
                        stream.WriteLine(addr);
                    }
                }
                else
                {
                    stream.WriteLine("#EXTINF:0," + chn + " - " + name + " (" + audio + ")");
                    if (!(addr.Contains("://")))
                    {
                        stream.WriteLine(Properties.Settings.Default.PlaylistPrefix + addr);
                    }
                    else
                    {
                        stream.WriteLine(addr);
                    }
                }
                chan = chn;
                lastname = name;
            }
            stream.Close();
        }
    }
}

using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Data;

namespace MulticastTV
{
    class ExportToAtvlist
    {
        /// <summary>
        /// Begin the export to .atvlist channel list format
        /// </summary>
        /// <param name="file">Full path and filename to save the export</param>
        public static void Start(string file)
        {
            StreamWriter tw = File.CreateText(file);
            int chan = 0;
            StringBuilder channels = new StringBuilder();

            DataView sortedTable = ChannelTable.menu.Tables["Menu"].DefaultView;

            // Sorting by Chan puts rows with the same number next to each other, which the
            // grouping below relies on.
            sortedTable.Sort = "Chan";
            foreach (DataRowView dr in sortedTable)
            {
                string ip = dr[0].ToString();
                int num = (int)dr[1];
                string name = dr[2].ToString();
                string audio = dr[4].ToString();
                string group = dr[3].ToString();
                string locked = "LOCKED=0";

                // Rows (5,a) and (5,b) give one line "CHANNEL=5;...;AUDIO=fa+a,fb+b"; a row
                // numbered 0 is appended to the previous line, or starts the first one.
                if ((chan != num && num != 0) || channels.Length == 0) // first time and channel number changed
                {
                    channels.Append("\r\nCHANNEL="+num.ToString()+";NAME="+name+";"+locked+";GROUP="+group+";AUDIO="+audio+"+"+ip);
                }
                else //same channel, more sources
                {
                    channels.Append("," + audio + "+" + ip);
                }
                chan = num;
            }

            // Drops the "\r\n" that precedes the first channel line.
            if (channels.Length >= 2)
            {
                channels.Remove(0, 2);
            }
            channels.Append("\r\n");
            tw.Write(channels);
            tw.Close();
        }
    }
}

/*
 * Writes every row of the channel menu table, in channel-number order, as comma-separated text
 * with a fixed header to the given file. A field containing a comma is wrapped in double quotes.
 * For name, group and language, any double quotes inside are removed first so the wrapped field
 * stays balanced.
 */
using System;
using System.Data;
using System.IO;
using System.Text;

namespace MulticastTV {
    class ExportToCSV {
        public void Start(string file) {

            DataView dv = ChannelTable.menu.Tables["Menu"].DefaultView;
            // Setting Sort on the table's shared default view also leaves this order in place for
            // any other code that reads that view.
            dv.Sort = "Chan";

            StringBuilder sb = new StringBuilder();

            sb.Append("Channel,Name,Locked,Group,Language,Ip\r\n");

            foreach (DataRowView drv in dv) {
                // Columns are read by position: 0 address, 1 number, 2 name, 3 group, 4 language.
                string ip = drv[0].ToString();
                if (ip.Contains(",")) {
                    ip = "\"" + ip + "\"";
                }
                int num = (int)drv[1];
                string name = drv[2].ToString();
                if (name.Contains(",")) {
                    name = name.Replace("\"", "");
                    name = "\"" + name + "\"";
                }
                string language = drv[4].ToString();
                if (language.Contains(",")) {
                    language = language.Replace("\"", "");
                    language = "\"" + language + "\"";
                }
                string group = drv[3].ToString();
                if (group.Contains(",")) {
                    group = group.Replace("\"", "");
                    group = "\"" + group + "\"";
                }
                // Locked is always written as "0", so the quoting below never applies.
                string locked = "0";
                if (locked.Contains(",")) {
                    locked = locked.Replace("\"", "");
                    locked = "\"" + locked + "\"";
                }

                sb.Append(num.ToString() + "," + name + "," + locked + "," + group + "," + language + "," + ip + "\r\n");

            }

            StreamWriter sw = File.CreateText(@file);

            // The header alone makes the builder longer than two characters, so the final CRLF is
            // always dropped and the file ends without an empty line.
            if (sb.Length - 2 > 0) {
                sb.Remove(sb.Length - 2, 2);
            }
            sw.Write(sb);
            sw.Close();
        }
    }
}

/*
 * Writes the channel menu as an extended M3U playlist named after the given dataset, one entry per
 * row in channel-number order. Each entry has a number-and-name line, a group;language;logo line
 * and a stream address. FirstToUpper capitalises names and groups, and the capitalised name is the
 * key for the logo lookup. Sorting puts equal channel numbers next to each other, so a single pass
 * can collect clashes and report them in a message box once the file is closed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MulticastTV {
    class ExportToM3uTano {
        public void Start(string file, string datasetname) {

            bool number_conflict = false;
            List<string> conflict = new List<string>();
            StreamWriter sw = File.CreateText(@file);
            sw.WriteLine("#EXTM3U");
            sw.WriteLine("#EXTNAME:" + datasetname);
            sw.WriteLine();

            int last_number = 0;
            string last_name = "";

            DataView dv = ChannelTable.menu.Tables["Menu"].DefaultView;
            dv.Sort = "Chan";

            foreach (DataRowView drv in dv) {
                string ip = drv[0].ToString();
                int num = (int)drv[1];
                string name = FirstToUpper(drv[2].ToString(), false);
                string language = drv[4].ToString();
                string group = FirstToUpper(drv[3].ToString(), true);

                string logo = "";

                //add logo 
                //check if channel name in logo list
                string logofile = "";
                if (pluginNames.channel != null && pluginNames.channel.TryGetValue(name, out logofile)) {
                    logo = logofile;
                }

                sw.WriteLine("#EXTINF:" + num + "," + name);
                sw.WriteLine("#EXTTV:" + group + ";" + language + ";" + logo);

                if (!ip.Contains("://")) {
                    sw.WriteLine(MulticastTV.Properties.Settings.Default.PlaylistPrefix + ip);
                } else {
                    sw.WriteLine(ip);
                }
                
                sw.WriteLine();

                //check for number conflicts

                if (last_number == num && num != 0) {
                    number_conflict = true;
                    conflict.Add(last_number.ToString() + "." + last_name);
                    conflict.Add(num.ToString() + "." + name);
                }
                last_number = num;
                last_name = name;
            }


            sw.Close();
            
            if (number_conflict) {
                string display_conflict = "";
                foreach (string s in conflict) {
                    display_conflict += " " + s;
                }
                MessageBox.Show("Some channels have the same number! ( " + display_conflict + " )");
            }
        }

        /// <summary>
        /// Capitalises the first letter. With commasep, each comma-separated piece is capitalised,
        /// empty pieces are dropped and the rest are rejoined, so "news,,sport" gives "News,Sport".
        /// Empty input is returned unchanged.
        /// </summary>
        private string FirstToUpper(string input, bool commasep) {
            if (input.Length > 0) {
                if (commasep) {
                    string[] words = input.Split(",".ToCharArray());
                    string final = "";
                    foreach (string word in words) {
                        if (word.Length == 0) {
                            continue;
                        }
                        string firstletter = word.Substring(0, 1);

                        final += firstletter.ToUpper() + word.Remove(0, 1) + ",";
                    }
                    final = final.Trim(",".ToCharArray());
                    return final;

                } else {
                    string firstletter = input.Substring(0, 1);

                    return firstletter.ToUpper() + input.Remove(0, 1);
                }


            }
            return input;
        }
    }
}

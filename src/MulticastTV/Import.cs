/*
 * Turns a channel-list file into a DataTable of channels, choosing a parser by file extension.
 * array builds the empty table with columns Channel, Name, Group, Locked, Ip (an array of address
 * strings) and EpgId. It then hands the table to ImportFromExcel for .XLS and .CSV, to
 * FillDtFromAditeyaTVFormat for .ATVLIST, or to FillDtFromM3u for .M3U and .TXT. The caller's
 * NeedsAdditionalInfo flag is set for each format, and the text parsers add rows in column order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.ComponentModel;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
namespace MulticastTV
{
    public static class Import
    {

        /// <summary>
        /// Separators: ';' splits ATVLIST fields, ',' splits its address list, and '-' splits an
        /// M3U name into a leading number and the rest.
        /// </summary>
        static char[] delimiterChars1 = { ';' };
        static char[] delimiterChars2 = { ',' };
        static char[] delimiterChars3 = { ':' };
        static char[] delimiterChars4 = { '-' };
        static char[] delimiterChars5 = { '@' };


        /// <summary>
        /// An extension outside the four branches returns the empty table and leaves
        /// NeedsAdditionalInfo as the caller passed it.
        /// </summary>
        public static DataTable array(string path, string appath, string file, ref bool NeedsAdditionalInfo)
        {
            DataTable dtImportChannels = new DataTable();
            dtImportChannels.Columns.Add("Channel", typeof(int));
            dtImportChannels.Columns.Add("Name", typeof(string));
            dtImportChannels.Columns.Add("Group", typeof(string));
            dtImportChannels.Columns.Add("Locked", typeof(string));
            dtImportChannels.Columns.Add("Ip", typeof(string[]));

            // EpgId defaults to an empty string, so rows added with only five values, such as
            // ATVLIST rows, still get a value.
            DataColumn column = new DataColumn();
            column.DataType = typeof(string);
            column.ColumnName = "EpgId";
            column.ReadOnly = false;
            column.Unique = false;
            column.DefaultValue = "";
            dtImportChannels.Columns.Add(column);
            string ext = Path.GetExtension(file).ToUpper();
            if (ext == ".XLS")
            {
                NeedsAdditionalInfo = false;
                // import from excel
                ImportFromExcel excelimport = new ImportFromExcel(file);
                dtImportChannels = excelimport.ConvertToDatatable(dtImportChannels, true);

            }
            else if (ext == ".CSV")
            {
                NeedsAdditionalInfo = false;
                // import from excel
                ImportFromExcel excelimport = new ImportFromExcel(file);
                dtImportChannels = excelimport.fromCsv(file, dtImportChannels);
            }
            else if (ext == ".ATVLIST")
            {

                NeedsAdditionalInfo = false;
                FillDtFromAditeyaTVFormat(file, dtImportChannels);


            }
            else if (ext.ToUpper() == ".M3U" || ext == ".TXT")
            {
                // Set true before parsing; FillDtFromM3u clears it on meeting an #EXTTV line and
                // leaves it true when the file is not a playlist at all.
                NeedsAdditionalInfo = true;
                FillDtFromM3u(file, dtImportChannels, ref NeedsAdditionalInfo);

            }

            return dtImportChannels;
        }

        /// <summary>
        /// Each line is split on ';' into five fields, and Substring skips a fixed-length prefix in
        /// each: 8 characters before the channel number, 5 before the name, 7 before the password,
        /// 6 before the group and 6 before the comma-separated addresses. Lines of 28 characters or
        /// fewer are skipped, and a longer line with fewer fields or a non-numeric channel throws.
        /// </summary>
        private static void FillDtFromAditeyaTVFormat(string file, DataTable dt)
        {
            string line;
            System.IO.StreamReader m3ufile = System.IO.File.OpenText(file);
            line = m3ufile.ReadLine();
            while (line != null)
            {

                if (line.Length > 28)
                {
                    int ch = Int32.Parse(line.Split(delimiterChars1)[0].Substring(8));
                    string name = line.Split(delimiterChars1)[1].Substring(5);
                    string password = line.Split(delimiterChars1)[2].Substring(7);
                    string group = line.Split(delimiterChars1)[3].Substring(6);
                    string all = line.Split(delimiterChars1)[4].Substring(6);
                    string[] ipArray = all.Split(delimiterChars2);

                    dt.Rows.Add(new object[] { ch, name, group, password, ipArray });

                }
                line = m3ufile.ReadLine();
            }
            m3ufile.Close();
        }

        /// <summary>
        /// Reads the playlist as a small state machine. #EXTINF sets the channel number and name,
        /// and #EXTTV sets the group, address prefix and EPG id. The next address line then adds
        /// one row. A first line other than #EXTM3U adds nothing.
        /// </summary>
        private static void FillDtFromM3u(string file, DataTable dt, ref bool NeedsAdditionalInfo)
        {
            // Decided by the first #EXTINF only; once switched off it stays off for the rest of
            // the file.
            bool numberedNames = false;
            string line;
            int row = 1;
            // Number of the last row added; an #EXTINF with no number of its own gets currChannel
            // + 1.
            int currChannel = 0;
            int newChannel = 0;
            string name = "";
            string password = "0";
            string grp = "";
            string ContentId = "";
            string tmpExtTv = "";
            int loops = 0;

            System.IO.StreamReader m3ufile = System.IO.File.OpenText(file);
            line = m3ufile.ReadLine();
            if (line == null || !line.StartsWith("#EXTM3U"))
            {
                m3ufile.Close();
                return;
            }

            line = m3ufile.ReadLine();
            while (line != null)
            {


                if (line.Length == 0)
                {
                    line = m3ufile.ReadLine();
                    continue;
                }

                // Any line that is not a '#tag:' line, including a '#' line without ':', leaves
                // mode empty and is treated as an address line.
                string mode = "";

                if (line.StartsWith("#") && line.Contains(":"))
                {
                    mode = line.Split(":".ToCharArray())[0];
                }

                switch (mode)
                {
                    case "#EXTINF":
                        #region EXTINF
                        newChannel = currChannel + 1;
                        int result = 0;
                        name = line.Substring(line.IndexOf(",") + 1);
                        // Example: '#EXTINF:0,12 - News' gives the name '12 - News'. The text
                        // before the first '-' parses as 12, so numbered names switch on, the
                        // channel becomes 12 and the trimmed name becomes 'News'.
                        if (loops == 0 && name.Contains("-") &&
                            Int32.TryParse(name.Split(delimiterChars4, 2)[0].Trim(), out result))
                        {
                            numberedNames = true;
                        }

                        if (numberedNames)
                        {
                            if (Int32.TryParse(name.Split(delimiterChars4, 2)[0].Trim(), out result))
                            {
                                name = name.Split(delimiterChars4, 2)[1];
                                newChannel = result;
                            }
                            else
                            {
                                numberedNames = false;
                            }
                        }
                        else
                        {
                            // Reads the number between the first ':' and the first ',';
                            // '#EXTINF:5,Sport' gives channel 5. Math.Max turns a missing or
                            // earlier comma into an empty string that fails to parse, and a value
                            // of 0 keeps the running count.
                            int x1 = line.IndexOf(":") + 1;
                            int x2 = line.IndexOf(",");
                            int ex = 0;
                            string extraidinfo = line.Substring(x1, Math.Max(0, x2 - x1));
                            if (Int32.TryParse(extraidinfo, out ex))
                            {
                                if (ex != 0)
                                    newChannel = ex;
                            }
                        }
                        name = name.Trim();
                        loops++;
                        #endregion
                        break;
                    case "#EXTTV":
                        #region EXTTV
                        if (NeedsAdditionalInfo)
                        {
                            NeedsAdditionalInfo = false;
                        }
                        // Expects "group;prefix;id". The prefix goes in front of the following
                        // addresses, and the id fills EpgId. A missing field reads as empty.
                        string[] tmpArr = (line.Split(":".ToCharArray())[1] + ";;").Split(";".ToCharArray());
                        // Only the text between the first and second ':' is kept, so a value that
                        // contains ':' is cut short.
                        grp = tmpArr[0];
                        // The prefix is not cleared after a row, so it applies to every later
                        // address until the next #EXTTV, while grp and ContentId are cleared per
                        // row.
                        tmpExtTv = tmpArr[1];
                        ContentId = tmpArr[2];
                        #endregion
                        break;
                    case "":
                        #region Url
                        {
                            bool ipOk = false;

                            int pipe = line.LastIndexOf("udp://@");
                            if (pipe != -1)
                            {
                                pipe = pipe + 7;
                                ipOk = true;
                            }
                            else
                            {
                                pipe = line.LastIndexOf("//");
                                if (pipe != -1)
                                {
                                    pipe = pipe + 2;
                                    int ipv6 = line.IndexOf("@", Math.Max(0, pipe));
                                    if (ipv6 != -1 && !line.StartsWith("rtp"))
                                    {
                                        pipe = ipv6 + 1;
                                    }
                                    else
                                    {
                                        int httpCh = line.IndexOf("/http/", pipe);
                                        int udpCh = line.IndexOf("/udp/", pipe);
                                        if (httpCh != -1)
                                        {
                                            pipe = httpCh + 6;
                                        }
                                        else if (udpCh != -1)
                                        {
                                            pipe = udpCh + 5;
                                        }
                                        else
                                        {
                                            pipe = 0;
                                        }
                                    }
                                    ipOk = true;
                                }
                            }

                            if (ipOk)
                            {
                                line = line.Substring(pipe);
                                line = "+" + line;
                                line = tmpExtTv + line;

                                dt.Rows.Add(new object[] { newChannel, name, grp, password, new string[] { line }, ContentId });


                                // Advancing currChannel makes the next unnumbered entry follow
                                // this one, and clearing the fields keeps them from leaking into
                                // the next channel.
                                currChannel = newChannel;
                                row++;
                                name = "";
                                password = "0";
                                grp = "";
                                ContentId = "";
                            }
                        }
                        #endregion
                        break;
                    default:
                        break;
                }
                line = m3ufile.ReadLine();
            }
            m3ufile.Close();
        }


    }


}

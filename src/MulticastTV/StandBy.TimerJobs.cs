using System;
using System.Data;

namespace MulticastTV
{
    static partial class StandBy
    {
        static string recTableFile = Globals.UserAppPath + @"\..\rectable.xml";

        /// <summary>
        /// Keeps the recording table beside channellist.xml, without the jobs of its "object"
        /// column; prepare reads it back.
        /// </summary>
        internal static void saveTimerJobs()
        {
            DataTable t = RecTableContainer.dt.Tables["Recordings"].Copy();
            t.Columns.Remove("object");
            t.WriteXml(recTableFile, XmlWriteMode.WriteSchema);
        }

        /// <summary>
        /// Gives every "pending" row of the recording table that has no job yet a Rec that
        /// records it from Start to Stop. Rows whose Stop is past are not started. Called again
        /// after rows are added.
        /// </summary>
        internal static void loadTimerJobs()
        {
            foreach (DataRow row in RecTableContainer.dt.Tables["Recordings"].Rows)
            {
                if ((string)row["Status"] != "pending" || row["object"] != DBNull.Value)
                    continue;
                if ((DateTime)row["Stop"] <= DateTime.Now)
                    continue;
                // Rows from the guide hold the channel's name in Ip, those from the tree its address.
                string ip = (string)row["Ip"];
                foreach (DataRow chan in ChannelTable.menu.Tables["Menu"].Rows)
                {
                    if (chan["Name"].ToString() == ip)
                    {
                        ip = chan["Ip"].ToString();
                        break;
                    }
                }
                row["object"] = new Rec(row, ip);
            }
        }
    }
}

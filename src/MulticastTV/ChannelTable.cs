using System.Data;
using System.IO;

namespace MulticastTV
{
    /// <summary>
    /// Holds the channel list: the "Menu" table, one row per address of a channel. It is read
    /// from channellist.xml, which the import writes, when first used.
    /// </summary>
    static class ChannelTable
    {
        public static DataSet menu;

        static ChannelTable()
        {
            menu = new DataSet("ChannelList");
            DataTable t = new DataTable("Menu");
            // Readers use these by position: 0 address, 1 number, 2 name, 3 groups, 4 audio,
            // 5 favourite.
            t.Columns.Add("Ip", typeof(string));
            t.Columns.Add("Chan", typeof(int));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Group", typeof(string));
            t.Columns.Add("Audio", typeof(string));
            t.Columns.Add("Fav", typeof(bool));
            t.Columns.Add("Locked", typeof(bool));
            t.Columns.Add("EpgId", typeof(string));
            menu.Tables.Add(t);
            string file = Globals.UserAppPath + @"\..\channellist.xml";
            if (File.Exists(file))
                menu.ReadXml(file);
        }
    }
}

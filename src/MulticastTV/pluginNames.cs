/*
 * Maps the channel names in the menu to EPG file names for the currently selected plugin. Setting
 * FileName derives two paths: an XML cache beside the user app folder and a text source in the
 * startup "parse" folder. readFromFile builds the cache from the source when the cache is missing,
 * loads it into pluginDt, and adds menu channels that the cache lacks. loadNames then turns that
 * table into a case-insensitive dictionary exposed as channel. Until FileName is set, every path
 * is empty and no file is read or written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Text;

namespace MulticastTV
{
    public static class pluginNames
    {   // контейнер для имён файлов программ передач каналов
        /// <summary>
        /// Keys are upper-case channel names and values are EPG file names. A fresh dictionary is
        /// built on each loadNames call.
        /// </summary>
        private static Dictionary<string, string> names;
        private static DataTable pluginDt = new DataTable("epgnames");
        private static string path = Application.StartupPath;
        private static string xmlfile = "";
        private static string origfile = "";
        private static string pname = "";

        // создаём таблицу с именами файлов программ передач
        static pluginNames()
        {
            // Column 0 holds the channel name and column 1 holds the EPG file name. All the
            // methods index these columns by position, so the order of the Add calls matters.
            DataColumn col = new DataColumn();
            col.DataType = typeof(string);
            col.ColumnName = "cname";
            col.DefaultValue = "";

            DataColumn col1 = new DataColumn();
            col1.DataType = typeof(string);
            col1.ColumnName = "wname";
            col1.DefaultValue = "";

            pluginDt.Columns.Add(col);
            pluginDt.Columns.Add(col1);
        }

        public static string FileName
        {
            set {
                    // Example: the value "xmltv" gives UserAppPath\..\xmltv.xml as the cache and
                    // StartupPath\parse\xmltv.txt as the source. The getter returns only the text
                    // path.
                    xmlfile = Globals.UserAppPath + @"\..\" + value + ".xml";
                    origfile = path + @"\parse\" + value + ".txt";
                    pname = value;
                }
            get { return origfile ; }
        }

        public static void loadNames(bool update)
        {
            names = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
 
            // When update is true, the table is used as it already stands and the XML cache is not
            // read again.
            if (!update)
            {
                readFromFile();
            }

            //формируем контейнер из таблицы с именами, ключ - имя канала
            if (names.Count > 0)
            {
                names.Clear();
            }

            string _testname;
            foreach (DataRow dtr in pluginDt.Rows)
            {
                // The first row for a name wins, and rows without a file name are skipped.
                // Duplicate names in the table therefore never reach Add twice.
                _testname = dtr[0].ToString().ToUpper();
                if (!names.ContainsKey(_testname) && dtr[1].ToString() != "")
                {
                    names.Add(dtr[0].ToString().ToUpper(), dtr[1].ToString()); 
                }
                
            }
        }


        // считывает имена файлов EPG в таблицу
        public static void readFromFile()
        {
            if (pluginDt.Rows.Count > 0) { pluginDt.Rows.Clear(); }

            // A missing cache is first built from the source file, and loadFromCustomFile writes
            // xmlfile.
            if (!File.Exists(xmlfile))
            {
                loadFromCustomFile("");
            }

            // Drops the rows that loadFromCustomFile left in memory, so they are not duplicated
            // when the freshly written XML is read back.
            if (pluginDt.Rows.Count > 0) { pluginDt.Rows.Clear(); }

            if (xmlfile != "" && File.Exists(xmlfile)) { pluginDt.ReadXml(xmlfile); }
            updateChannels();
        }


        // дополняет таблицу данными из файла вида canalname=epgname 
        // или subChanName=ref_canalname альтернативные ссылки на каналы
        public static void loadFromCustomFile(string customfile)
        {
            string exfileName = "";
            bool isXml = false;

            // если файл не был задан, то загружается из файла по умолчанию для конкретного плагина
            if (customfile == "")
            {
                // For the xmltv plugin, the configured XMLTV file is used when it exists.
                // Otherwise the plugin's text file is used.
                if (pname == "xmltv" && File.Exists(MulticastTV.Properties.Settings.Default.XmltvFile))
                {
                    isXml = true;
                    exfileName = MulticastTV.Properties.Settings.Default.XmltvFile;
                }
                else
                {
                    exfileName = origfile;
                }
            }
            else
            {
                exfileName = customfile;

                // The extension check is case-sensitive, so a file ending in ".XML" is parsed as
                // text.
                if (Path.GetExtension(exfileName) == ".xml") { isXml = true; }
            }

            // If there is no source or it is missing, the method returns before the table is
            // cleared or the cache is written.
            if (exfileName == "") { return; }
            if (!File.Exists(exfileName)) { return; }

            // The table is rebuilt from scratch with one row per menu channel: the name comes from
            // column 2 of the Menu table and the file name is left empty.
            if (pluginDt.Rows.Count > 0) { pluginDt.Rows.Clear(); }

           
            // добавляем имена всех загруженных в меню каналов
            foreach (DataRow dr in ChannelTable.menu.Tables["Menu"].Rows)
            {
                DataRow newrow = pluginDt.NewRow();
                newrow[0] = dr[2].ToString();
                newrow[1] = "";
                pluginDt.Rows.Add(newrow);
            }


            // ниже обновляем имена файлов программ передач по файлу с именами

            if (!isXml)
            {
                // Each line is split on every '=', and only the first two parts are used. For
                // example, "A=b=c" maps A to b, and lines with no '=' are skipped.
                StreamReader rdr = new StreamReader(exfileName, System.Text.Encoding.UTF8);
                char[] separ = new char[] { '=' };
                string str="";
                
                // 1 проходим по строкам файла
                str = rdr.ReadLine();
                while (str != null)
                {
                    string[] srt = str.Split(separ);

                    if (srt.Length >= 2)
                    {
                        string chanfile = srt[1];
                        string channame = srt[0];


                        // Names are matched ignoring case by upper-casing both sides, and only the
                        // first matching row is updated. Names that are not in the menu have no
                        // row, so they are ignored.
                        foreach (DataRow dr in pluginDt.Rows)
                        {
                            // 2 для каждой строки обновляем данные таблицы имён по таблице меню
                            if (dr[0].ToString().ToUpper() == channame.ToUpper())
                            {
                                dr[1] = chanfile;
                                break;
                            }
                        }
                    }

                    // след.строка
                    str = rdr.ReadLine();
                }
                rdr.Close();

            }
            else
            {
                // XML sources are passed to the shared XMLTV parser together with the table.
                XmltvParser.xmltvparser.loadIds(pluginDt, exfileName);
            }


          
            
            // сохраняем файл имен в xml 
            if (xmlfile != "")
            {
                // Writing the cache here is what lets readFromFile load it directly on later
                // calls.
                pluginDt.WriteXml(xmlfile);
            }
        }


        // обновляет файл имен после смены шаблона
        public static void savePluginNames()
        {
            // Writes only when a cache path is set and the table has rows, so an empty table does
            // not replace the cache.
            if (pluginDt != null && pluginDt.Rows.Count > 0 && xmlfile != "")
            {
                pluginDt.WriteXml(xmlfile);
            }

        }


        // дополняет таблицу указателями на будущие новые каналы
        public static void updateChannels()
        {
            // For each menu channel, scans every row for a name match that ignores case, and adds
            // a row with an empty file name if none is found. Rows are only added here, never
            // removed.
            foreach (DataRow dr in ChannelTable.menu.Tables["Menu"].Rows)
            {
                bool found = false;

                foreach (DataRow dr1 in pluginDt.Rows)
                {
                    if (dr[2].ToString().ToUpper() == dr1[0].ToString().ToUpper())
                    {
                        found = true;
                    }
                }

                if (!found)
                {
                    DataRow newrow = pluginDt.NewRow();
                    newrow[0] = dr[2].ToString();
                    newrow[1] = "";
                    pluginDt.Rows.Add(newrow);
                }
            }

        }

        // SERVICE//
        public static Dictionary<string, string> channel
        { get { return names; } }

        /// <summary>
        /// A table assigned here must keep the channel name in column 0 and the file name in column
        /// 1, because every method reads them by position.
        /// </summary>
        public static DataTable PluginDt
        { 
            get { return pluginDt; }
            set { pluginDt = value; }
        }
    }
}

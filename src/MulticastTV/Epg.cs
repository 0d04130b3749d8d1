using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MulticastTV
{
    /// <summary>
    /// Gets a channel's programmes on a background thread from the guide source that
    /// Settings.EPGPlugin names: "xmltv" is the XMLTV file Settings.XmltvFile, anything else a
    /// plugin of GlobalP.Plugins. The channel's guide id comes from pluginNames. Finished is raised
    /// on that thread with the result, its EpgData empty when the channel has no guide.
    /// </summary>
    public class Epg
    {
        public delegate void EpgFinishedHandler(epgResult result);
        public event EpgFinishedHandler Finished;

        private const string XMLTV = "xmltv";
        // Every Epg reads the shared parser and pluginNames, so the work runs under this lock.
        private static ParseXmltv xmltv = XmltvParser.xmltvparser;
        private static string namesFor = null;
        private static string docFile = null;
        private static DateTime docTime;

        private volatile bool cleaned = false;

        public Epg() { }

        public void start(string channelName, epgResult result)
        {
            cleaned = false;
            Thread worker = new Thread(delegate() { fetch(channelName, result); });
            worker.IsBackground = true;
            worker.Start();
        }

        /// <summary>
        /// Stops the running requests: they end without Finished. The threads are background ones
        /// and are not aborted, so the shared parser and the names file are never left half done.
        /// </summary>
        public void Clean()
        {
            cleaned = true;
        }

        private void fetch(string channelName, epgResult result)
        {
            List<string[]> programmes = new List<string[]>();
            string source = Properties.Settings.Default.EPGPlugin;
            try
            {
                string id = null;
                lock (xmltv)
                {
                    if (cleaned)
                        return;
                    if (source == XMLTV)
                    {
                        // A new or rewritten file is read again, and the names looked up again: a
                        // file that was missing before gave none.
                        string file = Properties.Settings.Default.XmltvFile;
                        DateTime time = File.GetLastWriteTime(file);
                        if (file != docFile || time != docTime)
                        {
                            xmltv.reload();
                            namesFor = null;
                            docFile = file;
                            docTime = time;
                        }
                    }
                    if (source != namesFor)
                    {
                        pluginNames.FileName = source;
                        pluginNames.loadNames(false);
                        namesFor = source;
                    }
                    pluginNames.channel.TryGetValue(channelName, out id);
                    if (source == XMLTV && id != null && xmltv.Start())
                        programmes = xmltv.Parse(channelName, id);
                }
                if (source == XMLTV)
                {
                    result.DatetimeFormat = true;
                }
                else if (id != null)
                {
                    AvailablePlugin plugin = GlobalP.Plugins.AvailablePlugins.Find(source);
                    if (plugin != null)
                        programmes = plugin.Instance.Parse(channelName, id);
                }
            }
            catch (Exception) { }

            result.EpgData = programmes;
            EpgFinishedHandler handler = Finished;
            try
            {
                if (!cleaned && handler != null)
                    handler(result);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// The details of the programme behind a link of EpgData (ParseXmltv.ParseDetails layout),
        /// or null when the source has none.
        /// </summary>
        public string[] details(string link)
        {
            string source = Properties.Settings.Default.EPGPlugin;
            if (source == XMLTV)
            {
                lock (xmltv)
                {
                    if (xmltv.Start())
                        return xmltv.ParseDetails(link);
                }
                return null;
            }
            AvailablePlugin plugin = GlobalP.Plugins.AvailablePlugins.Find(source);
            return plugin != null ? plugin.Instance.ParseDetails(link) : null;
        }

        /// <summary>
        /// The start time of a programme: "HH:mm yyyy-MM-dd" when DatetimeFormat is set, else
        /// "HH:mm" of today.
        /// </summary>
        public static DateTime startTime(string start, bool datetimeFormat)
        {
            if (datetimeFormat)
                return DateTime.ParseExact(start, "HH:mm yyyy-MM-dd", CultureInfo.CurrentCulture);
            return DateTime.Today.Add(DateTime.ParseExact(start, "HH:mm", CultureInfo.CurrentCulture).TimeOfDay);
        }

        /// <summary>
        /// Index of the programme on air: the last one started by now, or -1.
        /// </summary>
        public static int onAir(List<DateTime> starts)
        {
            int current = -1;
            for (int i = 0; i < starts.Count; i++)
            {
                if (starts[i] <= DateTime.Now)
                    current = i;
            }
            return current;
        }
    }
}

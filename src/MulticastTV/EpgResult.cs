/*
 * Carries the EPG rows for one channel as a list of string arrays. It also stores the channel
 * address and name, the sender passed in as Referer, and a DatetimeFormat flag that starts false.
 */
using System.Collections.Generic;

namespace MulticastTV
{
    public class epgResult
    {
        private List<string[]> epg;
        private string ip;
        private string name;
        private string referer;
        private bool datetimeFormat;

        /// <summary>
        /// The third argument is stored as Referer. EpgData stays null until it is assigned.
        /// </summary>
        public epgResult(string _ip, string _name, string _sender)
        {
            ip = _ip;
            name = _name;
            referer = _sender;
            datetimeFormat = false;
        }

        public List<string[]> EpgData
        {
            get { return epg; }
            set { epg = value; }
        }

        public string Ip
        {
            get { return ip; }
            set { ip = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Referer
        {
            get { return referer; }
            set { referer = value; }
        }

        public bool DatetimeFormat
        {
            get { return datetimeFormat; }
            set { datetimeFormat = value; }
        }

    }
}

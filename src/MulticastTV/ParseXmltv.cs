/*
 * Reads an XMLTV guide to list a channel's programmes and to show one programme's details, and
 * fills channel ids into a table by matching display names. Start loads the file named in settings
 * once into an XPath document and must succeed before Parse or ParseDetails query it. reload drops
 * that document so the next Start reads the file again. Parse also records in tz how start times
 * carry their zone, and ParseDetails reuses that when it has to derive a date, so it relies on an
 * earlier Parse. loadIds streams whatever file it is given and does not use the loaded document.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;
using System.Data;
using System.Globalization;

namespace MulticastTV {
    //this class should work with xmltv files that meet the xmltv dtd
    class ParseXmltv{
        private XPathDocument m_doc;
        private XPathNavigator m_nav;
        private bool initialized = false;
        private bool tzchecked = false;
        private CultureInfo culture = CultureInfo.CurrentCulture;
        /// <summary>
        /// tz holds the zone mode found by Parse: empty for a numeric offset inside the value,
        /// "local", "gmt", or an offset string appended after the 14 digits.
        /// </summary>
        private string tz = "";
        public ParseXmltv() { }
        public bool Start() {
            if (!initialized) {
                string file = Properties.Settings.Default.XmltvFile;
                if (File.Exists(file)) {           
                    XmlTextReader reader = new XmlTextReader(file);
                    try {
                        // With no resolver, external DTDs or entities named by the file are not
                        // fetched.
                        reader.XmlResolver = null;
                        m_doc = new XPathDocument(reader);
                    }
                    catch { return false; }
                    finally { reader.Close(); }
                    m_nav = m_doc.CreateNavigator();
                    initialized = true;
                    return true;
                }
                // A missing file returns false and leaves the object uninitialised, so a later
                // Start tries again.
                return false;
            }
            return true;
        }

        public void reload() {
            initialized = false;
            m_nav = null;
            m_doc = null;
            tzchecked = false;
            tz = "";
        }

        public List<string[]> Parse(string chanName, string chanid) {
            List<string[]> txt = new List<string[]>();
            bool needsort = false;

            if (Properties.Settings.Default.XmltvSortingNeeded) {
                needsort = true;
            }

            DateTime now = DateTime.Now;
            DateTime first = new DateTime(now.Year, now.Month, now.Day, 0, 0, 0) ;
            // The window runs from today's local midnight to 11:59 tomorrow. Only start times
            // strictly inside it are kept, so a programme starting exactly at midnight is left
            // out.
            DateTime second = first.AddDays(1).AddHours(11).AddMinutes(59);
            
            // XPathLiteral quotes the id so that an apostrophe or double quote in it cannot break
            // the expression.
            XPathExpression expr = m_nav.Compile("//programme[@channel=" + XPathLiteral(chanid) + "]");
            
            XPathNodeIterator it = m_nav.Select(expr);
            while(it.MoveNext()) {
                XPathNavigator nav2 = it.Current.Clone();

                DateTime start = DateTime.MinValue;
                string start_string = "";
                if (nav2.HasAttributes) {
                    nav2.MoveToFirstAttribute();
                    //goto the start attributes
                    do {
                        if (nav2.Name == "start") {
                            start_string = nav2.Value;
                            // tzchecked is never set here, so every start value re-checks the
                            // suffix and can overwrite tz. Values ending in a zone such as
                            // "+0100" keep tz empty and take the numeric-offset path.
                            if (!tzchecked) {
                                if (start_string.EndsWith("CET")) {
                                    tz = "+01:00";
                                }else if (start_string.EndsWith("CEST")) {
                                    tz = "+02:00";
                                }else if (start_string.EndsWith("GMT")) {
                                    tz = "gmt";
                                } else if(!start_string.EndsWith("0") || start_string.Length < 20) {
                                    tz = "local";
                                }
                            }
                            if(tz == "") {
                                // In numeric-offset form, the first 18 characters keep the 14
                                // digits, a space, the sign and the hours, and a colon goes in
                                // before the minutes, so "…120000 +0100" becomes "…120000 +01:00"
                                // to fit the zzz pattern.
                                start = DateTime.ParseExact(start_string.Substring(0,18)+":"+start_string.Substring(18,2),
                                "yyyyMMddHHmmss zzz",culture,DateTimeStyles.None);
                            } else if (tz == "local") {
                                //workaround, see http://bugs.mono-project.com/show_bug.cgi?id=379555
                                start = DateTime.ParseExact(start_string.Substring(0, 14),"yyyyMMddHHmmss",culture,DateTimeStyles.AssumeLocal);
                            } else if (tz == "gmt") {
                                start = DateTime.ParseExact(start_string.Substring(0, 14),
                                "yyyyMMddHHmmss", culture, DateTimeStyles.AssumeUniversal);
                            } else {
                                // Here tz is "+01:00" or "+02:00" from a CET or CEST suffix,
                                // appended straight after the 14 digits.
                                start = DateTime.ParseExact(start_string.Substring(0, 14) + tz,
                                "yyyyMMddHHmmsszzz", culture, DateTimeStyles.None);
                            }
                            // Only the start attribute is needed, so the attribute scan stops once
                            // it is found.
                            break;
                        }
                    } while (nav2.MoveToNextAttribute());
                    //if time is not passed
                    if (start.CompareTo(first) > 0 && start.CompareTo(second) < 0) {
                        nav2.MoveToParent();
                        string[] container;

                        if (!needsort) {
                            container = new string[]{"","","",""}; 
                        } else {
                            // The fifth slot is a local time key in yyyyMMddHHmm form; its string
                            // order matches time order, and only XmltvCompare uses it.
                            container = new string[] { "", "", "", "", start.ToString("yyyyMMddHHmm") };
                        }
                        
                        //if in there put programme link in container #3, start in container #0
                        //container #4 is localtime (only for sorting)
                        container[3] = "http://localhost/" + start_string + ";sep" + chanid + ";sep" + chanName;
                        // Slot 3 holds a link that encodes the start string, channel id and
                        // channel name separated by ";sep", which ParseDetails decodes. Slot 0 is
                        // the displayed time.
                        container[0] = start.ToString("HH:mm yyyy-MM-dd");
                        //go to children
                        if(nav2.HasChildren) {
                            nav2.MoveToFirstChild();
                        }
                        // A later title overwrites an earlier one, while every category is
                        // collected and joined by commas.
                        do {
                            //title is first, category next, thats the order in xmltv dtd
                            if (nav2.Name == "title") {
                                container[1] = nav2.Value;
                            }//we read all categories
                            else if (nav2.Name == "category") {
                                if (container[2] == "") {
                                    container[2] = nav2.Value;
                                } else {
                                    container[2] = container[2] + ", " + nav2.Value;
                                }
                            }
                        } while (nav2.MoveToNext());
                        txt.Add(container);
                        //sorting please
                        if (needsort) {
                            // The whole list is re-sorted after each addition, so it stays ordered
                            // as entries arrive.
                            txt.Sort(new XmltvCompare());
                        }
                    }
                }
            }
            return txt;
        }

        /// <summary>
        /// Takes a link made by Parse and returns ten strings: 0 title, 1 categories, 2
        /// description, 3 channel name, 4 date, 5 and 6 the director label and names, 7 and 8 the
        /// actors label and names.
        /// </summary>
        public string[] ParseDetails(string href) {
            string[] info = new string[] {"","","","","","","","","",""};
            string[] get = href.Substring(17).Split(new string[]{";sep"},StringSplitOptions.None);
            
            string id = get[1];
            string start = get[0];
            string name = get[2];
            // The channel id plus the exact start string picks out the programme, and the break
            // after the loop body means only the first match is read.
            XPathExpression expr = m_nav.Compile("//programme[@channel=" + XPathLiteral(id) + " and @start=" + XPathLiteral(start) + "]");
            
            XPathNodeIterator it = m_nav.Select(expr);
            while(it.MoveNext()) {
                XPathNavigator nav2 = it.Current.Clone();
                if(!nav2.HasChildren) {
                    break;
                }
                nav2.MoveToFirstChild();
                //for quick living room recording
                info[3] = name;
                do {
                    // actor and director are children of credits in the xmltv dtd
                    if (nav2.Name == "credits" && nav2.HasChildren) nav2.MoveToFirstChild();
                    //title
                    if (nav2.Name == "title") {
                        info[0] = nav2.Value; 
                        
                    } else if (nav2.Name == "date") {
                        //date
                        info[4] = nav2.Value;
                    }
                        //category
                    else if (nav2.Name == "category") {
                        if (info[1] == "") {
                            info[1] = nav2.Value;
                        } else {
                            info[1] = info[1] + ", " + nav2.Value;
                        }
                    }
                        //actors
                    else if (nav2.Name == "actor") {
                        if(info[7] == "") {
                            info[7] = MLmessages.Actors+": ";
                        }
                        if (info[8] == "") {
                            info[8] = nav2.Value;
                        } else {
                            info[8] = info[8] + ", " + nav2.Value;
                        }
                    }
                        //director
                    else if (nav2.Name == "director") {
                        if (info[5] == "") {
                            info[5] = MLmessages.Director + ": ";
                        }
                        if (info[6] == "") {
                            info[6] = nav2.Value;
                        } else {
                            info[6] = info[6] + ", " + nav2.Value;
                        }
                    } 
                        //desc
                    else if (nav2.Name == "desc") {
                        info[2] = nav2.Value;
                    }  
                } while (nav2.MoveToNext() || (nav2.MoveToParent() && nav2.Name == "credits" && nav2.MoveToNext()));
                break;
            }
            // With no date child, the date is derived from the start string using the tz mode left
            // by the last Parse call, formatted as dd.MM.yyyy.
            if (info[4] == "") {
                if(tz == "") {
                    info[4] = DateTime.ParseExact(start.Substring(0, 18) + ":" + start.Substring(18, 2),
                    "yyyyMMddHHmmss zzz", culture, DateTimeStyles.None).ToString("dd.MM.yyyy",culture);
                } else if (tz == "local") {
                    info[4] = DateTime.ParseExact(start.Substring(0, 14),
                    "yyyyMMddHHmmss", culture, DateTimeStyles.AssumeLocal).ToString("dd.MM.yyyy", culture);
                } else if (tz == "gmt") {
                    info[4] = DateTime.ParseExact(start.Substring(0, 14),
                    "yyyyMMddHHmmss", culture, DateTimeStyles.AssumeUniversal).ToString("dd.MM.yyyy", culture);
                } else {
                    info[4] = DateTime.ParseExact(start.Substring(0, 14) + tz,
                    "yyyyMMddHHmmsszzz", culture, DateTimeStyles.None).ToString("dd.MM.yyyy", culture);
                }
            }
            return info;
        }

        /// <summary>
        /// Builds an XPath 1.0 string literal: single quotes if the value has none, else double
        /// quotes, else a concat of pieces, so a'b"c becomes concat('a',"'",'b"c'). Null is treated
        /// as empty.
        /// </summary>
        private static string XPathLiteral(string value) {
            if (value == null) {
                value = "";
            }
            if (!value.Contains("'")) {
                return "'" + value + "'";
            }
            if (!value.Contains("\"")) {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "',\"'\",'") + "')";
        }


        /// <summary>
        /// For each channel element with an id, takes its display name and writes the id into
        /// column 1 of the first row whose column 0 matches that name, ignoring case. Any read
        /// error closes the reader and returns quietly, keeping the updates already made.
        /// </summary>
        public void loadIds(DataTable dt,string file) {
            XmlTextReader reader = new XmlTextReader(file);
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;

            try {
                while (reader.Read()) {
                    if (reader.NodeType == XmlNodeType.Element &&
                              reader.Name == "channel") {
                        string id = "";

                        string name = "";
                        if (reader.HasAttributes) {
                            parseChannelAttributes(reader, ref id);
                        }
                        // Without an id, the children are not consumed here; the main loop steps
                        // through them and ignores them.
                        if (id != "") {
                            parseChannelChildren(reader, ref name);
                        }
                        //id or name not found, go to next channel element
                        
                        if (name != "") {
                            foreach (DataRow dr in dt.Rows) {
                                if (dr[0].ToString().ToUpper() == name.ToUpper()) {
                                    dr[1] = id;
                                    break;
                                }
                            }
                        }
                    }
                }
            } catch { 
                reader.Close();
                return;
            }
            reader.Close();

        }

        /// <summary>
        /// Leaves the reader on the last attribute, which the next Read moves past.
        /// </summary>
        private void parseChannelAttributes(XmlTextReader reader, ref string id) {
            while (reader.MoveToNextAttribute()) {
                if (reader.Name == "id") {
                    id = reader.Value;
                }
            }
        }

        /// <summary>
        /// Reads up to the closing channel tag and keeps the text of the last display-name. The
        /// Read after display-name moves to its text node, whose Value is the name.
        /// </summary>
        private void parseChannelChildren(XmlTextReader reader, ref string name) {
            while (reader.Read()) {
                if (reader.NodeType == XmlNodeType.EndElement &&
                              reader.Name == "channel") {
                    return;
               }else if (reader.NodeType == XmlNodeType.Element &&
                              reader.Name == "display-name") {
                    //this read points to value
                    reader.Read();
                    name = reader.Value;
                }
            }
        }
    }

    /// <summary>
    /// Orders rows by their fifth slot, the time key Parse adds when sorting is enabled, and
    /// returns 1 if either row is null.
    /// </summary>
    class XmltvCompare : IComparer<string[]> {
        public int Compare(string[] a, string[] b) {
            int i = 1;
            if (a !=null && b !=null) {
               i = a[4].CompareTo(b[4]); 
            }
            return i;
        }
    }
}

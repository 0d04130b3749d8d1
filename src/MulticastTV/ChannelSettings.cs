/*
 * Keeps a shared static list of ChannelSetting entries and stores it in a semicolon-separated text
 * file, one entry per line with fourteen fields in a fixed order. loadFromFile parses each line
 * and appends it to the list. saveToFile overwrites the file with the whole list. The two
 * predicate factories build matchers that search the list by number, or by number and name. Floats
 * are written and read with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Globalization;

namespace MulticastTV
{
    public static class ChannelSettings
    {
        /// <summary>
        /// The file is placed one directory above Globals.UserAppPath, with the path joined by a
        /// literal backslash.
        /// </summary>
        static string file = Globals.UserAppPath + @"\..\ChanSettingsV2.txt";

        /// <summary>
        /// Load and save share this list. loadFromFile appends to it without clearing it first, so
        /// loading a second time adds every line again.
        /// </summary>
        private static List<ChannelSetting> _list = new List<ChannelSetting>();
        /// <summary>
        /// With the invariant culture a mask ratio of one half is always written and parsed as
        /// "0.5", whatever the user's locale and its decimal separator.
        /// </summary>
        static CultureInfo provider = CultureInfo.InvariantCulture;

        public static List<ChannelSetting> List
        {
            get { return _list; }
            set { _list = value; }
        }

        /// <summary>
        /// Both tests must pass, and the name is compared with ==, which is ordinal and
        /// case-sensitive. For example, byNameAndNumber(5, "News") rejects an entry numbered 5 and
        /// named "news".
        /// </summary>
        public static Predicate<ChannelSetting> byNameAndNumber(int chn, string name)
        {
            return delegate(ChannelSetting cset)
            {
                return (cset.ChannelNumber == chn && cset.ChannelName == name);
            };
        }

        /// <summary>
        /// Matches any entry with this number, whatever its name.
        /// </summary>
        public static Predicate<ChannelSetting> byNumber(int chn)
        {
            return delegate(ChannelSetting cset)
            {
                return (cset.ChannelNumber == chn);
            };
        }

        /// <summary>
        /// Does nothing when the file is absent. Each line is split on ';', and only lines with
        /// exactly 14 parts become entries. Other lines are skipped without notice, such as blank
        /// lines or a line whose name contains a ';'.
        /// </summary>
        public static void loadFromFile()
        {
            if (File.Exists(file))
            {
                StreamReader sr = File.OpenText(file);
                string l = null;
                l = sr.ReadLine();
                while (l != null)
                {
                    string[] lsplit = l.Split(";".ToCharArray());

                    if (lsplit.Length == 14)
                    {
                        string lChannelNum = lsplit[0];
                        int setChanNumber = 0;
                        // When parsing fails, TryParse sets the out value to 0, so an unreadable
                        // channel number becomes channel 0.
                        int.TryParse(lChannelNum, out setChanNumber);

                        string lChannelName = lsplit[1];
                        string lAspectRatio = lsplit[2];
                        string lCropGeometry = lsplit[3];
                        string lMaskRatio = lsplit[4];
                        float setMaskRatio = 1.0f;
                        
                        // An unparsable mask ratio falls back to 1.0, the same default Clear uses.
                        if (!float.TryParse(lMaskRatio, NumberStyles.Float, provider, out setMaskRatio)) setMaskRatio = 1.0f;
                        string lMode = lsplit[5];

                        string lSubPID = lsplit[6];
                        int setSubPID = -1;
                        // Subtitle, audio and video PIDs, as well as volume, fall back to -1 when
                        // their text is not an integer.
                        if (!int.TryParse(lSubPID, out setSubPID)) setSubPID = -1;
                        
                        string lAudPID = lsplit[7];
                        int setAudPID = -1;
                        if (!int.TryParse(lAudPID, out setAudPID)) setAudPID = -1;

                        string lVidPID = lsplit[8];
                        int setVidPID = -1;
                        if (!int.TryParse(lVidPID, out setVidPID)) setVidPID = -1;

                        string lVol = lsplit[9];
                        int setVol = -1;
                        if (!int.TryParse(lVol, out setVol)) setVol = -1;

                        string lZoom = lsplit[10];
                        float setZoom = -1;
                        if (!float.TryParse(lZoom, NumberStyles.Float, provider, out setZoom)) setZoom = -1;

                        string lOverscan = lsplit[11];
                        bool overscan = false;
                        // bool.TryParse accepts "True" and "False" in any case, which matches what
                        // saveToFile writes. Any other text leaves false.
                        bool.TryParse(lOverscan, out overscan);

                        string lDeinterlace = lsplit[12];
                        bool deinterlace = false;
                        bool.TryParse(lDeinterlace, out deinterlace);

                        string lVertOffset = lsplit[13];
                        int setVertOffset = 0;
                        // An unparsable vertical offset leaves 0.
                        int.TryParse(lVertOffset, out setVertOffset);

                        ChannelSetting cset = new ChannelSetting();
                        cset.AspectRatio = lAspectRatio;
                        cset.AudioPid = setAudPID;
                        cset.ChannelName = lChannelName;
                        cset.ChannelNumber = setChanNumber;
                        cset.CropGeometry = lCropGeometry;
                        cset.Mode = lMode;
                        cset.SubtitlePid = setSubPID;
                        cset.VideoPid = setVidPID;
                        cset.Volume = setVol;
                        cset.Zoom = setZoom;
                        cset.Overscan = overscan;
                        cset.Deinterlace = deinterlace;
                        cset.MaskRatio = setMaskRatio;
                        cset.VertOffset = setVertOffset;
                        _list.Add(cset);
                    }

                    l = sr.ReadLine();
                }
                sr.Close();
            }
        }

        /// <summary>
        /// Builds the text for all entries first and then writes it in one call, replacing the
        /// file. The field order here must match the indices that loadFromFile reads.
        /// </summary>
        public static void saveToFile()
        {
            StringBuilder b = new StringBuilder();
            StreamWriter sw = File.CreateText(file);
            foreach (ChannelSetting cset in _list)
            {
                // For example, channel 5 named News with all other settings at their Clear
                // defaults is written as "5;News;;;1;;-1;-1;-1;-1;-1;False;True;0".
                b.Append(cset.ChannelNumber.ToString()
                     + ";" + cset.ChannelName
                     + ";" + cset.AspectRatio
                     + ";" + cset.CropGeometry
                     + ";" + cset.MaskRatio.ToString(provider)
                     + ";" + cset.Mode
                     + ";" + cset.SubtitlePid.ToString()
                     + ";" + cset.AudioPid.ToString()
                     + ";" + cset.VideoPid.ToString()
                     + ";" + cset.Volume.ToString()
                     + ";" + cset.Zoom.ToString(provider)
                     + ";" + cset.Overscan.ToString(provider)
                     + ";" + cset.Deinterlace.ToString(provider)
                     + ";" + cset.VertOffset.ToString()
                        );
                b.Append(Environment.NewLine);
            }
            sw.Write(b.ToString());
            sw.Close();
        }
    }
}

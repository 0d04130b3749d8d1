/*
 * Checks the programme guide against a small XMLTV file that the static constructor writes once
 * and points the settings at. Most tests build the channel table, open the real main window and
 * reach its private handlers and controls through reflection. Guide lists fill after the call that
 * asks for them, so each check polls with WaitFor while pumping window messages. Fetch drives Epg
 * directly and waits for its Finished event. Tests that swap the file or plugin setting put it
 * back, so later tests still read the shared file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// The programme guide from an XMLTV file: channel "Beta Sport" has guide id beta.test with
    /// three programmes written out of time order; "Gamma Movies" is not in the file.
    /// </summary>
    public class EpgTests
    {
        /// <summary>
        /// Builds an XMLTV start stamp from a local time. The format gives an offset such as
        /// +01:00, and removing the character three from the end drops its colon, giving +0100.
        /// </summary>
        static string Start(DateTime t)
        {
            string s = new DateTimeOffset(t).ToString("yyyyMMddHHmmss zzz", CultureInfo.InvariantCulture);
            return s.Remove(s.Length - 3, 1);
        }

        /// <summary>
        /// Runs once before any test in the class. The programmes are written as Second, Third,
        /// First, so the ordered-list test passes only if the guide sorts them by start time: First
        /// at 00:01 today, Second at 00:02 today, Third at 10:00 tomorrow. Only Second has credits
        /// and a category, which the daily guide test reads back.
        /// </summary>
        static EpgTests()
        {
            DateTime today = DateTime.Today;
            string file = Path.Combine(Path.GetTempPath(), "mtv-epg-test.xml");
            File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<tv>\n"
                + "<channel id=\"beta.test\"><display-name>Beta Sport</display-name></channel>\n"
                + "<programme start=\"" + Start(today.AddMinutes(2)) + "\" channel=\"beta.test\"><title>Second</title>"
                + "<credits><director>Dora Director</director><actor>Ann Actor</actor><actor>Bob Actor</actor></credits><category>Sport</category></programme>\n"
                + "<programme start=\"" + Start(today.AddDays(1).AddHours(10)) + "\" channel=\"beta.test\"><title>Third</title></programme>\n"
                + "<programme start=\"" + Start(today.AddMinutes(1)) + "\" channel=\"beta.test\"><title>First</title></programme>\n</tv>\n");
            // File.Delete does nothing when the file is absent, so this also works on a first run.
            File.Delete(Globals.UserAppPath + @"\..\xmltv.xml");
            // These settings last for the whole test run, so every later test reads this file
            // through the xmltv plugin.
            Properties.Settings.Default.EPGPlugin = "xmltv";
            Properties.Settings.Default.XmltvFile = file;
            Properties.Settings.Default.XmltvSortingNeeded = true;
            Properties.Settings.Default.EnableEpgplugin = true;
            Properties.Settings.Default.MouseSetChannel = 2;
        }

        /// <summary>
        /// Replaces the shared channel table with two rows: address, number, name, group, language,
        /// two flags and an empty text. Beta Sport matches the file's display name; Gamma Movies
        /// matches nothing in it.
        /// </summary>
        static void Channels()
        {
            DataTable t = ChannelTable.menu.Tables["Menu"];
            t.Clear();
            t.Rows.Add("udp://@127.0.0.1:5001", 1, "Beta Sport", "Sport", "eng", false, false, "");
            t.Rows.Add("udp://@127.0.0.1:5002", 2, "Gamma Movies", "Movies", "", false, false, "");
        }

        static Form1 Open()
        {
            Channels();
            StandBy.prepare();
            Properties.Settings.Default.LastNode = "@All";
            Properties.Settings.Default.LastChannelNumber = 0;
            Properties.Settings.Default.FullScreen = false;
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Tries a field first, then a property of the same name. If neither exists, the property
        /// lookup returns null and the call throws.
        /// </summary>
        static object Member(Form1 form, string name)
        {
            FieldInfo f = typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return f != null ? f.GetValue(form) : typeof(Form1).GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Polls every 20 ms for up to 15 seconds, pumping messages so background results reach the
        /// controls. The final check means a condition met right at the deadline still passes;
        /// false means it timed out.
        /// </summary>
        static bool WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>Clicks "Beta Sport" in the tree; returns the guide list.</summary>
        static ListView ClickBeta(Form1 form)
        {
            TreeView tree = (TreeView)Member(form, "treeView1");
            // Beta Sport is the first child of @All because Channels adds it first.
            TreeNode beta = tree.Nodes["@All"].Nodes[0];
            // Calls the private click handler directly with a single left click, as a real click
            // would.
            typeof(Form1).GetMethod("treeView1_NodeMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { tree, new TreeNodeMouseClickEventArgs(beta, MouseButtons.Left, 1, 0, 0) });
            return (ListView)Member(form, "listView1");
        }

        /// <summary>
        /// The list must come out in start order despite the file order. Each item's text is the
        /// time, two spaces and the title. Its tag holds the start, the link, the channel and the
        /// title. Second started at 00:02 and Third is not until tomorrow, so Second is the
        /// programme running now: it gets the highlight colour, and First gets the plain one.
        /// </summary>
        [Fact]
        public void ClickOnChannelListsItsProgrammesInTimeOrderWithTheCurrentOneMarked()
        {
            using (Form1 form = Open())
            {
                ListView list = ClickBeta(form);
                Assert.True(WaitFor(() => list.Items.Count == 3));
                Assert.Equal("00:01  First", list.Items[0].Text);
                Assert.Equal("00:02  Second", list.Items[1].Text);
                Assert.Equal("10:00  Third", list.Items[2].Text);
                object[] tag = (object[])list.Items[1].Tag;
                Assert.Equal(DateTime.Today.AddMinutes(2), tag[0]);
                Assert.Equal("Beta Sport", tag[2]);
                Assert.Equal("Second", tag[3]);
                Assert.Equal(Properties.Settings.Default.EPGHighTextColor, list.Items[1].ForeColor);
                Assert.Equal(Properties.Settings.Default.EPGTextColor, list.Items[0].ForeColor);
            }
        }

        /// <summary>
        /// With Second selected, the menu item and the double-click each pass the item's link (tag
        /// entry 1) to the script. The file must therefore end up with exactly two identical lines.
        /// </summary>
        [Fact]
        public void ProgrammeLinkGoesToTheBrowserFromTheMenuAndOnDoubleClick()
        {
            // xdg-open with no desktop named runs $BROWSER: this one writes down the link
            string got = Path.Combine(Path.GetTempPath(), "mtv-browser-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(got + ".sh", "#!/bin/sh\necho \"$1\" >> " + got + "\n");
            // The script must be executable before xdg-open can run it, so the test waits for
            // chmod to finish.
            Process.Start("chmod", "+x " + got + ".sh").WaitForExit();
            Environment.SetEnvironmentVariable("XDG_CURRENT_DESKTOP", null);
            Environment.SetEnvironmentVariable("BROWSER", got + ".sh");
            using (Form1 form = Open())
            {
                ListView list = ClickBeta(form);
                Assert.True(WaitFor(() => list.Items.Count == 3));
                list.Items[1].Selected = true;
                typeof(Form1).GetMethod("openInExternalBrowserToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, EventArgs.Empty });
                typeof(Form1).GetMethod("listView1_MouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { list, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                string link = (string)((object[])list.Items[1].Tag)[1];
                Assert.True(WaitFor(() => File.Exists(got) && File.ReadAllLines(got).Length == 2));
                Assert.Equal(new[] { link, link }, File.ReadAllLines(got));
            }
        }

        /// <summary>
        /// The window opens with no guide plugin, and xmltv is chosen while the preferences are
        /// open. The list fills only if closing the preferences with OK applies the new setting to
        /// the form that is already open.
        /// </summary>
        [Fact]
        public void GuideChosenInPreferencesIsInForceWhenTheyClose()
        {
            Properties.Settings.Default.EPGPlugin = "";
            using (Form1 form = Open())
            using (PreferencesForm prefs = new PreferencesForm(form, null, null))
            {
                prefs.Show();
                Properties.Settings.Default.EPGPlugin = "xmltv";
                prefs.DialogResult = DialogResult.OK;
                prefs.Close();
                ListView list = ClickBeta(form);
                Assert.True(WaitFor(() => list.Items.Count == 3));
            }
        }

        /// <summary>
        /// Gamma Movies has no entry in the file, so the result still arrives, but with an empty
        /// programme list.
        /// </summary>
        [Fact]
        public void ChannelMissingFromTheFileGetsAnEmptyList()
        {
            Channels();
            Assert.Empty(Fetch("Gamma Movies").EpgData);
        }

        /// <summary>
        /// Subscribes to Finished before calling start, so an early finish is not missed. If
        /// Finished never fires, the assertion fails after the WaitFor timeout.
        /// </summary>
        static epgResult Fetch(string channel)
        {
            epgResult got = null;
            Epg epg = new Epg();
            epg.Finished += delegate(epgResult r) { got = r; };
            epg.start(channel, new epgResult("", channel, "main_listview"));
            Assert.True(WaitFor(() => got != null));
            return got;
        }

        /// <summary>
        /// The start stamp carries no offset, so it must be read as local time for the one entry to
        /// parse; its second field is the title. The shared file setting is restored in finally.
        /// </summary>
        [Fact]
        public void StartTimesWithoutAZoneAreLocalTime()
        {
            Channels();
            string file = Path.Combine(Path.GetTempPath(), "mtv-epg-local.xml");
            File.WriteAllText(file, "<tv><channel id=\"beta.test\"><display-name>Beta Sport</display-name></channel>"
                + "<programme start=\"" + DateTime.Today.AddMinutes(1).ToString("yyyyMMddHHmmss") + "\" channel=\"beta.test\"><title>First</title></programme></tv>");
            string saved = Properties.Settings.Default.XmltvFile;
            Properties.Settings.Default.XmltvFile = file;
            try
            {
                epgResult got = Fetch("Beta Sport");
                Assert.Equal("First", Assert.Single(got.EpgData)[1]);
            }
            finally { Properties.Settings.Default.XmltvFile = saved; }
        }

        /// <summary>
        /// With a plugin that has no names file, fetching any channel fills PluginDt with one row
        /// per table channel, two here. The plugin goes back to xmltv even if the assertion fails.
        /// </summary>
        [Fact]
        public void GuideSourceWithoutANamesFileListsTheChannelsToName()
        {
            Channels();
            Properties.Settings.Default.EPGPlugin = "mtv-no-names";
            try
            {
                Fetch("Beta Sport");
                // the rows the preferences' names table shows, one per channel
                Assert.Equal(2, pluginNames.PluginDt.Rows.Count);
            }
            finally { Properties.Settings.Default.EPGPlugin = "xmltv"; }
        }

        /// <summary>
        /// After two moves, the details show Second, which only Beta Sport has. The text starts
        /// with the title on its own line, then the category, the director, and the actors joined
        /// by a comma and a space.
        /// </summary>
        [Fact]
        public void DailyGuideMovesToTheNextChannelAndShowsDetailsWithActorsAndDirector()
        {
            using (Form1 form = Open())
            {
                DailyEpg daily = (DailyEpg)Member(form, "daily");
                daily.Show();
                daily.setNextChannel(true, false, true);
                daily.setNextChannel(true, false, true);
                Label details = (Label)typeof(DailyEpg).GetField("detailsLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(daily);
                Assert.True(WaitFor(() => details.Text != ""));
                Assert.StartsWith("Second\n", details.Text);
                Assert.Contains("Sport", details.Text);
                Assert.Contains("Director: Dora Director", details.Text);
                Assert.Contains("Actors: Ann Actor, Bob Actor", details.Text);
            }
        }
    }
}

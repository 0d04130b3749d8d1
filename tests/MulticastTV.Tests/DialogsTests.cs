/*
 * Exercises the channel exports, the group export, the lock password dialog and the convert window
 * against the shared static channel table, which Channels refills with a fixed set of rows before
 * each export. Export gives each run a fresh temp file and returns what was written, so each test
 * compares whole file texts. Convert and the Stop test spin Pump so that calls the conversion
 * marshals back to the form are handled while the test waits. ChannelTable.menu and
 * PasswordEncription are static, so a test that changes them sets or restores what it depends on.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// Preferences' exports, the lock password dialog and the convert window.
    /// </summary>
    public class DialogsTests
    {
        /// <summary>
        /// Two sources of channel 1 (eng, slv) and channel 2, in the Menu column order.
        /// </summary>
        static void Channels()
        {
            DataTable t = ChannelTable.menu.Tables["Menu"];
            // Clearing first drops rows left by an earlier test or by the M3U import, so the
            // expected outputs rest on exactly these three rows.
            t.Clear();
            t.Rows.Add("127.0.0.1:1234", 1, "news", "info,local", "eng", false, false, "");
            t.Rows.Add("127.0.0.1:1235", 1, "news", "info,local", "slv", false, false, "");
            // The comma and space in the name check CSV quoting and the VLM stream path, which
            // drops the space to give Sport,HD.
            t.Rows.Add("127.0.0.1:1236", 2, "Sport, HD", "sport", "eng", true, false, "");
        }

        static string Export(Action<string> export)
        {
            // A new Guid per call keeps the files of separate exports apart.
            string file = Path.Combine(Path.GetTempPath(), "mtv-export-" + Guid.NewGuid().ToString("N"));
            // The table is reset before export runs, so a delegate passed in can still change it,
            // as the tests below add or remove a row.
            Channels();
            export(file);
            return File.ReadAllText(file);
        }

        [Fact]
        public void AtvlistHoldsOneLinePerChannelWithAllSources()
        {
            string s = Export(ExportToAtvlist.Start);
            Assert.Equal("CHANNEL=1;NAME=news;LOCKED=0;GROUP=info,local;AUDIO=eng+127.0.0.1:1234,slv+127.0.0.1:1235\r\n"
                + "CHANNEL=2;NAME=Sport, HD;LOCKED=0;GROUP=sport;AUDIO=eng+127.0.0.1:1236\r\n", s);
            // a row numbered 0 sorts first and starts the file with a line of its own
            s = Export(delegate (string f) { ChannelTable.menu.Tables["Menu"].Rows.Add("127.0.0.1:1230", 0, "misc", "", "eng", false, false, ""); ExportToAtvlist.Start(f); });
            Assert.StartsWith("CHANNEL=0;NAME=misc;LOCKED=0;GROUP=;AUDIO=eng+127.0.0.1:1230\r\nCHANNEL=1;", s);
        }

        [Fact]
        public void CsvQuotesFieldsWithCommas()
        {
            // The expected text ends without a line break after the last row, unlike the Atvlist
            // file.
            string s = Export(new ExportToCSV().Start);
            Assert.Equal("Channel,Name,Locked,Group,Language,Ip\r\n1,news,0,\"info,local\",eng,127.0.0.1:1234\r\n"
                + "1,news,0,\"info,local\",slv,127.0.0.1:1235\r\n2,\"Sport, HD\",0,sport,eng,127.0.0.1:1236", s);
        }

        [Fact]
        public void M3uIsReadBackByTheImport()
        {
            // The fixed name is overwritten on each run.
            string file = Path.Combine(Path.GetTempPath(), "mtv-export.m3u");
            Channels();
            ExportToM3U.Start(file);
            Assert.Contains("#EXTINF:0,1 - news (slv)\nudp://@127.0.0.1:1235\n", File.ReadAllText(file));
            // The import replaces the table's rows with the playlist's, so the count of 3 and the
            // values of row 2 show that the three sources were read back intact.
            StandBy.fillChannelTable(file);
            DataTable t = ChannelTable.menu.Tables["Menu"];
            Assert.Equal(3, t.Rows.Count);
            Assert.Equal("127.0.0.1:1236", t.Rows[2]["Ip"]);
            Assert.Equal(2, t.Rows[2]["Chan"]);
            Assert.Equal("Sport, HD", t.Rows[2]["Name"]);
        }

        [Fact]
        public void M3uTanoCarriesGroupAndLanguage()
        {
            // Without the second source of channel 1: a repeated number ends in a message box.
            string s = Export(delegate (string f) { ChannelTable.menu.Tables["Menu"].Rows.RemoveAt(1); new ExportToM3uTano().Start(f, "Home"); });
            // Carriage returns are removed, so only the order of lines is compared; the expected
            // text shows names and groups with capitalised words and the list name after #EXTNAME.
            Assert.Equal("#EXTM3U\n#EXTNAME:Home\n\n#EXTINF:1,News\n#EXTTV:Info,Local;eng;\nudp://@127.0.0.1:1234\n\n"
                + "#EXTINF:2,Sport, HD\n#EXTTV:Sport;eng;\nudp://@127.0.0.1:1236\n\n", s.Replace("\r", ""));
        }

        [Fact]
        public void VlmCommandsAndRtspPlaylistNameEachSource()
        {
            string vlm = Export(new ExportToVLM().Vlm);
            // Each source becomes a VOD item named after the channel with its language in
            // parentheses.
            Assert.Contains("new news(slv) vod enabled \nsetup news(slv) input udp://@127.0.0.1:1235\n", vlm.Replace("\r", ""));
            string m3u = Export(delegate (string f) { new ExportToVLM().M3u(f, "127.0.0.1"); });
            Assert.Contains("#EXTINF:-1,2 - Sport, HD\nrtsp://127.0.0.1/Sport,HD\n", m3u.Replace("\r", ""));
            // the playlist names the stream as the commands do, without spaces
            m3u = Export(delegate (string f) { ChannelTable.menu.Tables["Menu"].Rows[1]["Audio"] = "slv hd"; new ExportToVLM().M3u(f, "127.0.0.1"); });
            // The language "slv hd" loses its space in the stream path, as the commands name it.
            Assert.Contains("rtsp://127.0.0.1/news(slvhd)\n", m3u.Replace("\r", ""));
        }

        [Fact]
        public void GroupsKeepEachNameOnce()
        {
            // The file and table are named after the culture, which has no tag where none is set (LANG unset).
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            Channels();
            new ExportGroups().Start();
            string tag = "en-US";
            DataSet ds = new DataSet();
            ds.ReadXml(Application.CommonAppDataPath + @"\..\groups_" + tag + "_utf8.xml");
            // Three rows carry only two distinct groups, "info,local" twice and "sport", so the
            // table must hold each once, in first-seen order.
            Assert.Equal(2, ds.Tables[tag].Rows.Count);
            Assert.Equal("info,local", ds.Tables[tag].Rows[0]["Group"]);
        }

        [Fact]
        public void PasswordSetInPreferencesIsAskedForAndAccepted()
        {
            PasswordEncription.Password = "2468";
            // The password is stored in encrypted form, then cleared and read back by decrypt, so
            // the dialog checks against the stored value.
            PasswordEncription.encrypt();
            PasswordEncription.Password = "";
            PasswordEncription.decrypt();

            // As Form1.passwordAlert joins them.
            Check check = new Check(false);
            using (Password pwd = new Password(check, new Point(10, 10)))
            {
                pwd.Show();
                TextBox box = (TextBox)pwd.Controls["textBox1"];
                Button ok = (Button)pwd.Controls["button1"];
                box.Text = "1357";
                // A wrong password leaves correct false and keeps the dialog open for another try.
                ok.PerformClick();
                Assert.False(check.correct);
                Assert.True(pwd.Visible);
                box.Text = "2468";
                ok.PerformClick();
                Assert.True(check.correct);
            }
            // Storing an empty password again stops later runs from starting with a lock.
            PasswordEncription.Password = "";
            PasswordEncription.encrypt();
        }

        /// <summary>Converts the clip with the given container, video and audio choices; returns the form, still open, once Start is enabled again.</summary>
        static RemuxForm Convert(string output, int container, int video, int audio)
        {
            RemuxForm form = new RemuxForm();
            form.Show();
            form.Controls["textBox1"].Text = TestMedia.Clip;
            form.Controls["textBox2"].Text = output;
            ((ComboBox)form.Controls["comboBox1"]).SelectedIndex = container;
            ((ComboBox)form.Controls["comboBox2"]).SelectedIndex = video;
            ((ComboBox)form.Controls["comboBox4"]).SelectedIndex = audio;
            // The loop below waits for progress to reach 100 and Start to be enabled again, giving
            // up after 60 seconds so a stalled conversion fails the asserts instead of hanging.
            form.button1.PerformClick();
            DateTime until = DateTime.Now.AddSeconds(60);
            while ((form.progressBar1.Value < 100 || !form.button1.Enabled) && DateTime.Now < until)
            {
                Pump();
            }
            // Transcode's last Invoke comes after the one that re-enables button1: let it through before closing.
            until = DateTime.Now.AddSeconds(1);
            while (DateTime.Now < until)
            {
                Pump();
            }
            return form;
        }

        [Fact]
        public void ConvertWritesTheFileAndProgressReachesTheEnd()
        {
            // a comma in the name stays in the output path
            string output = Path.Combine(Path.GetTempPath(), "mtv-convert, " + Guid.NewGuid().ToString("N") + ".ts");
            using (RemuxForm form = Convert(output, 0, 0, 0))
            {
                Assert.Equal(100, form.progressBar1.Value);
                Assert.True(form.button1.Enabled);
                form.Close();
            }
            // More than 100000 bytes shows that the clip's content was written, not just a header.
            Assert.True(new FileInfo(output).Length > 100000);
        }

        [Fact]
        public void ConvertToMp4IsCompleteWhileTheProgramRuns()
        {
            string output = Path.Combine(Path.GetTempPath(), "mtv-convert-" + Guid.NewGuid().ToString("N") + ".mp4");
            using (RemuxForm form = Convert(output, 2, 3, 4))
            {
                // The index (moov) that players need is written only when the muxer is finished.
                Assert.Contains("moov", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(output)));
                form.Close();
            }
        }

        [Fact]
        public void StopWhileTheInputOpensEndsTheConvert()
        {
            string output = Path.Combine(Path.GetTempPath(), "mtv-convert-" + Guid.NewGuid().ToString("N") + ".ts");
            // A live UDP stream keeps the input opening, so Stop arrives before any end of input.
            using (TestMedia.StartUdpStream(45081))
            using (RemuxForm form = new RemuxForm())
            {
                form.Show();
                form.Controls["textBox1"].Text = "udp://@127.0.0.1:45081";
                form.Controls["textBox2"].Text = output;
                form.button1.PerformClick();
                ((Button)form.Controls["button4"]).PerformClick();
                DateTime until = DateTime.Now.AddSeconds(3);
                while (DateTime.Now < until)
                {
                    Pump();
                }
                // The size after 3 seconds is compared with the size 2 seconds later: equal sizes
                // mean nothing is written after Stop.
                long length = File.Exists(output) ? new FileInfo(output).Length : 0;
                until = DateTime.Now.AddSeconds(2);
                while (DateTime.Now < until)
                {
                    Pump();
                }
                Assert.Equal(length, File.Exists(output) ? new FileInfo(output).Length : 0);
                // Start being enabled again shows that the form left its converting state.
                Assert.True(form.button1.Enabled);
                form.Close();
            }
        }

        static void Pump()
        {
            // DoEvents handles queued window messages, including marshalled Invoke calls; the
            // short sleep keeps the waiting loops from spinning the processor.
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
    }
}

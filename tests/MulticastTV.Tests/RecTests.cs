/*
 * Runs recording end to end against live loopback UDP streams from TestMedia, and judges each
 * result by the files that appear in a temporary folder made for each test. The constructor points
 * the recording folder setting and several Globals at that folder and at loopback. Dispose empties
 * the shared Recordings table and reloads the settings, so nothing carries into the next test.
 * Each test drives Form1, RecForm or the StandBy scheduler, then waits with Pump so Windows Forms
 * timers and handlers get to run on the test thread. Private Form1 members are reached by
 * reflection, and every test uses its own UDP port.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace MulticastTV.Tests
{
    public class RecTests : IDisposable
    {
        /// <summary>
        /// A new folder name for each test instance, so bytes written by one test never count in
        /// another's RecordedBytes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mtv-rec-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Rows in this table outlive the test instance, which is why Dispose has to clear them.
        /// </summary>
        DataTable table = RecTableContainer.dt.Tables["Recordings"];

        public RecTests()
        {
            Directory.CreateDirectory(dir);
            // Every recording in these tests lands in dir, and RecordedBytes only looks there.
            Properties.Settings.Default.RecFolder = dir;
            Globals.interfaceip = "127.0.0.1";
            Globals.vlcargs = new string[0];
            // Reset so each test's instance-count assertions start from zero, whatever an earlier
            // test left behind.
            Globals.RecInstanceCount = 0;
        }

        public void Dispose()
        {
            table.Rows.Clear();
            // Reload drops the in-memory setting changes made here and in the tests, such as
            // RecFolder and RecRaw, by reading back the stored values.
            Properties.Settings.Default.Reload();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Waits while still handling Windows Forms messages. A bare Thread.Sleep would block the
        /// message loop, and no form timer or menu handler would run during the wait.
        /// </summary>
        static void Pump(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Adds up the sizes of the files directly in dir, without subfolders. It gives 0 when the
        /// folder holds no file yet.
        /// </summary>
        long RecordedBytes()
        {
            long size = 0;
            foreach (FileInfo f in new DirectoryInfo(dir).GetFiles())
                size += f.Length;
            return size;
        }

        /// <summary>
        /// GetField returns null for a name it cannot find, so a misspelled name fails here with a
        /// NullReferenceException.
        /// </summary>
        static object Field(object o, string name)
        {
            return typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        [Fact]
        public void RecordNowMenuWritesAGrowingFileInTheFormatAndStops()
        {
            Properties.Settings.Default.RecRaw = false;
            Properties.Settings.Default.RecordingFormat = "ts";
            using (TestMedia.StartUdpStream(45071))
            using (Form1 form = new Form1())
            {
                // Sets the current channel directly, so the menu item records this loopback
                // address without any channel being picked in the UI.
                typeof(Form1).GetField("curcd", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(form, new ChannelData("127.0.0.1:45071", "Rec now", 1, "@All", false, false));
                ToolStripMenuItem item = (ToolStripMenuItem)Field(form, "recordNowF7ToolStripMenuItem");

                item.PerformClick();
                Pump(4000);
                // Two samples taken two seconds apart show that the file keeps growing while
                // recording, rather than being written once.
                long first = RecordedBytes();
                Pump(2000);
                long second = RecordedBytes();
                // Read while the recording runs; exactly one instance is expected.
                int count = Globals.RecInstanceCount;
                item.PerformClick();
                Pump(1000);
                // Measured one second after the stop click, then compared again 1.5 s later: equal
                // sizes mean nothing writes to the file after the stop.
                long stopped = RecordedBytes();
                Pump(1500);

                Assert.Equal(1, count);
                Assert.True(first > 0 && second > first, first + " then " + second);
                Assert.Equal(stopped, RecordedBytes());
                // The file name begins with the channel name and a space, and the extension
                // follows the RecordingFormat setting.
                Assert.Single(Directory.GetFiles(dir, "Rec now *.ts"));
                Assert.Equal(0, Globals.RecInstanceCount);
                Assert.Null(Field(form, "vlc_rec"));
            }
        }

        [Fact]
        public void ScheduledRowRecordsBetweenItsTimesAndMovesItsStatus()
        {
            using (TestMedia.StartUdpStream(45072))
            {
                DateTime now = DateTime.Now;
                // Values are positional and follow the Recordings table's column order. Here the
                // row starts 2 s from now and ends 5 s from now.
                DataRow row = table.Rows.Add(now.AddSeconds(2), now.AddSeconds(5), "Sched", 0, String.Empty, "127.0.0.1:45072", "pending", "");
                // Called after the row is in the table, so the scheduler picks it up.
                StandBy.loadTimerJobs();

                // At about 1 s the start time is not reached, so the status is still pending and
                // the folder is empty. At about 3.5 s it must be recording, and at about 7 s, past
                // the 5 s end, it must be finished.
                Pump(1000);
                Assert.Equal("pending", row["Status"]);
                Assert.Equal(0L, RecordedBytes());
                Pump(2500);
                Assert.Equal("recording", row["Status"]);
                Assert.Equal(1, Globals.RecInstanceCount);
                Pump(3500);
                Assert.Equal("finished", row["Status"]);
                Assert.Equal(0, Globals.RecInstanceCount);
                // Sizes taken one second apart after the finish must match, which shows the
                // scheduled recording has closed its file.
                Pump(1000);
                long size = RecordedBytes();
                Pump(1000);
                Assert.True(size > 0);
                Assert.Equal(size, RecordedBytes());
            }
        }

        [Fact]
        public void RowWhoseTimesArePastIsNotStarted()
        {
            using (TestMedia.StartUdpStream(45073))
            {
                DateTime now = DateTime.Now;
                // Both times lie in the past, with the end one second before now, so the row must
                // never start.
                DataRow row = table.Rows.Add(now.AddMinutes(-10), now.AddSeconds(-1), "Past", 0, String.Empty, "127.0.0.1:45073", "pending", "");
                StandBy.loadTimerJobs();
                Pump(2500);

                Assert.Equal("pending", row["Status"]);
                // The object column stays DBNull, as the row was added without it.
                Assert.Equal(DBNull.Value, row["object"]);
                Assert.Equal(0L, RecordedBytes());
            }
        }

        [Fact]
        public void RowRemovedInRecordingTableDoesNotRecord()
        {
            using (TestMedia.StartUdpStream(45074))
            {
                DateTime now = DateTime.Now;
                table.Rows.Add(now.AddSeconds(2), now.AddSeconds(5), "Removed", 0, String.Empty, "127.0.0.1:45074", "pending", "");
                StandBy.loadTimerJobs();
                using (RecForm form = new RecForm(Application.StartupPath))
                {
                    form.Show();
                    Pump(200);
                    DataGridView grid = (DataGridView)form.Controls["dataGridView1"];
                    // The object column is kept in the table but hidden in the grid.
                    Assert.False(grid.Columns["object"].Visible);
                    // With the only row selected, clicking button1 must remove it from the shared
                    // table at once. This happens before the row's 2 s start time.
                    grid.Rows[0].Selected = true;
                    ((Button)form.Controls["button1"]).PerformClick();
                    Assert.Empty(table.Rows);
                }
                // Pumping for 4 s runs past both the start and the end of the removed row, and
                // still nothing may be recorded.
                Pump(4000);
                Assert.Equal(0L, RecordedBytes());
                Assert.Equal(0, Globals.RecInstanceCount);
            }
        }

        [Fact]
        public void RawRecordNowWritesWholePacketsOfItsGroupInOrder()
        {
            // Raw mode writes the datagrams' TS packets as received. The checks below depend on
            // that byte-for-byte copy.
            Properties.Settings.Default.RecRaw = true;
            using (Form1 form = new Form1())
            using (UdpClient pip = new UdpClient())
            {
                // Another group on the same port, joined elsewhere (as a PIP window does).
                pip.JoinMulticastGroup(IPAddress.Parse("239.1.23.9"), IPAddress.Loopback);
                // Multicast sends from pip go out through loopback, the same interface the app
                // uses through Globals.interfaceip.
                pip.Client.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastInterface, IPAddress.Loopback.GetAddressBytes());
                typeof(Form1).GetField("curcd", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(form, new ChannelData("239.1.23.8:45075", "Raw", 1, "@All", false, false));
                ToolStripMenuItem item = (ToolStripMenuItem)Field(form, "recordNowF7ToolStripMenuItem");
                item.PerformClick();
                Pump(500);
                // Ours end in the start of a packet that the datagram does not hold whole: it is not recorded.
                byte[] ours = new byte[6 * 188 + 12], other = new byte[7 * 188];
                for (int n = 0; n < 400; n++)
                {
                    // Every byte after the sync byte holds the packet's number modulo 250; the other group's hold 255.
                    for (int i = 0; i < ours.Length; i++)
                    {
                        // In round n, packet k carries (7n + k) % 250. For n = 35 the whole
                        // packets carry 245, 246, 247, 248 and 249, then 0. The 12-byte tail would
                        // carry 7n + 6, so the next round starts 2 higher.
                        ours[i] = i % 188 == 0 ? (byte)0x47 : (byte)((n * 7 + i / 188) % 250);
                        other[i] = i % 188 == 0 ? (byte)0x47 : (byte)255;
                    }
                    // Both groups arrive on the same port, so only filtering by group keeps
                    // other's bytes out of the file.
                    pip.Send(other, other.Length, "239.1.23.9", 45075);
                    pip.Send(ours, ours.Length, "239.1.23.8", 45075);
                    // The short pause spreads the 400 datagrams out instead of sending them in one
                    // burst.
                    Thread.Sleep(2);
                }
                Pump(500);
                item.PerformClick();
                // Sent to our group after the stop click: its 255 bytes must not show up in the
                // file either.
                pip.Send(other, other.Length, "239.1.23.8", 45075);
                Pump(500);

                byte[] file = File.ReadAllBytes(Directory.GetFiles(dir, "Raw *.ts")[0]);
                // The minimum of 263200 bytes is 1400 packets, against at most 2400 sent. A length
                // that is a multiple of 188 shows the partial tails were dropped.
                Assert.True(file.Length > 188 * 7 * 200 && file.Length % 188 == 0, file.Length.ToString());
                for (int p = 0, last = -1; p < file.Length; p += 188)
                {
                    Assert.Equal(0x47, file[p]);
                    // Bytes 2 to 187 equal byte 1, so each packet was written whole and not
                    // spliced.
                    for (int i = 2; i < 188; i++)
                        Assert.Equal(file[p + 1], file[p + i]);
                    Assert.NotEqual(255, file[p + 1]);
                    // The step from one packet's number to the next must be 1 to 100, modulo 250,
                    // which allows for lost datagrams. For example, 249 followed by 0 gives (0 -
                    // 249 + 250) % 250 = 1. Starting from -1, the first packet must carry 0 to 99.
                    Assert.InRange((file[p + 1] - last + 250) % 250, 1, 100);
                    last = file[p + 1];
                }
            }
        }

        [Fact]
        public void PendingRowSavedAtExitIsReadBackAtTheStartAndRecords()
        {
            using (TestMedia.StartUdpStream(45076))
            {
                DateTime now = DateTime.Now;
                // This row starts 3 s from now and ends 6 s from now.
                table.Rows.Add(now.AddSeconds(3), now.AddSeconds(6), "Saved", 0, String.Empty, "127.0.0.1:45076", "pending", "");
                // The pending row is saved and the table emptied, so only what prepare brings back
                // can start a recording.
                StandBy.saveTimerJobs();
                table.Rows.Clear();
                StandBy.prepare();
                // The saved file is removed once prepare has run, so later tests do not load this
                // row again.
                File.Delete(Globals.UserAppPath + @"\..\rectable.xml");
                StandBy.loadTimerJobs();
                // At about 4.5 s the 3 s start has passed, so the restored row must be recording
                // and bytes must exist.
                Pump(4500);

                Assert.Equal("recording", table.Rows[0]["Status"]);
                Assert.True(RecordedBytes() > 0);
                // Lets the row reach its 6 s end before the stream is stopped.
                Pump(2000);
            }
        }

        [Fact]
        public void ExitDuringRecordNowAsksOnceAndYesCloses()
        {
            Properties.Settings.Default.RecRaw = false;
            using (TestMedia.StartUdpStream(45077))
            using (Form1 form = new Form1())
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
            {
                form.Show();
                typeof(Form1).GetField("curcd", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(form, new ChannelData("127.0.0.1:45077", "Exit", 1, "@All", false, false));
                ((ToolStripMenuItem)Field(form, "recordNowF7ToolStripMenuItem")).PerformClick();
                Pump(1000);
                int asked = 0;
                // The timer ticks on the UI thread. While the exit confirmation is shown modally,
                // its message loop still runs these ticks, and each tick answers Yes to the first
                // modal form it finds.
                answer.Interval = 300;
                answer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { asked++; f.DialogResult = DialogResult.Yes; break; }
                };
                answer.Start();
                // Cleared before the exit click, after which the form must end up disposed.
                StandBy.toTray = false;
                ((ToolStripMenuItem)Field(form, "exitToolStripMenuItem")).PerformClick();

                // PerformClick returns only after the dialog closes, so asked counts every
                // confirmation shown during exit. Exactly one is expected.
                Assert.Equal(1, asked);
                Assert.True(form.IsDisposed);
                Assert.Equal(0, Globals.RecInstanceCount);
            }
        }

        [Fact]
        public void OpenRecordingDirectoryHandsTheFolderToXdgOpen()
        {
            // An xdg-open first on PATH that writes down what it was given.
            string bin = Path.Combine(dir, "bin"), got = Path.Combine(dir, "got"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + got + "\n");
            // Makes the script executable before PATH is changed to find it first.
            System.Diagnostics.Process.Start("chmod", "+x " + bin + "/xdg-open").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (Form1 form = new Form1())
                {
                    ((ToolStripMenuItem)Field(form, "openRecordingDirectoryToolStripMenuItem")).PerformClick();
                    Pump(1000);
                }
            }
            finally
            {
                // Restored in finally, so a failing click does not leave the fake xdg-open first
                // on PATH for other tests.
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // The script echoes its arguments followed by a newline, so the folder must be the
            // only argument.
            Assert.Equal(dir + "\n", File.ReadAllText(got));
        }
    }
}

/*
 * Exercises playback in the real main window over three channels in one group: One, Two and
 * Twelve, on loopback UDP ports Port, Port+2 and Port+4. Tests that need video start a local
 * stream with TestMedia on the channel's port, tune with setChannel and wait on the libVLC
 * player's time or video width. The others check channel stepping, number entry, aspect, zoom and
 * mask cycles, per-channel zoom, picture-in-picture and the password on a locked channel. Private
 * members are reached through Call and Field, and Pump runs the message loop while the form and
 * libVLC work.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VideoLan;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// Playback of the main window: the real Form1 with a channel list made here.
    /// </summary>
    public class PlaybackTests
    {
        const int Port = 42310;

        static Form1 Open()
        {
            DataTable t = ChannelTable.menu.Tables["Menu"];
            t.Clear();
            // Numbers 1, 2 and 12 give the digit test a two-digit channel to enter; only Twelve
            // has the last flag set.
            t.Rows.Add("udp://@127.0.0.1:" + Port, 1, "One", "G", "", false, false, "");
            t.Rows.Add("udp://@127.0.0.1:" + (Port + 2), 2, "Two", "G", "", false, false, "");
            t.Rows.Add("udp://@127.0.0.1:" + (Port + 4), 12, "Twelve", "G", "", false, true, "");
            Properties.Settings.Default.LastNode = "@All";
            Properties.Settings.Default.LastChannelNumber = 0;
            Properties.Settings.Default.FullScreen = false;
            Properties.Settings.Default.WindowMode = false;
            // the libVLC arguments as Main writes them
            StandBy.prepare();
            Form1 f = new Form1();
            f.Show();
            // The short pump lets the window finish opening before a test drives it.
            Pump(200);
            return f;
        }

        static void Close(Form1 f)
        {
            StandBy.toTray = true;
            f.Close();
            f.Dispose();
        }

        static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Returns the private method's result, or null for a void method.
        /// </summary>
        static object Call(Form1 f, string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        /// <summary>
        /// Casts the private field's value to T; a mismatched type throws.
        /// </summary>
        static T Field<T>(Form1 f, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        static ChannelData Channel(int num, string name, bool locked)
        {
            int port = num == 1 ? Port : num == 2 ? Port + 2 : Port + 4;
            return new ChannelData("udp://@127.0.0.1:" + port, name, num, "@All", locked, false);
        }

        /// <summary>
        /// Waits up to 20 seconds for the player clock to start, then requires it to have grown
        /// after 1.5 seconds more. A stream that stalls after its first frames therefore fails.
        /// </summary>
        [Fact]
        public void TunedChannelPlaysTheStream()
        {
            using (TestMedia.StartUdpStream(Port))
            {
                Form1 f = Open();
                try
                {
                    f.setChannel(Channel(1, "One", false), "TREEVIEW");
                    VlcMediaPlayer player = Field<VlcMediaPlayer>(f, "player");
                    Stopwatch sw = Stopwatch.StartNew();
                    while (player.Time <= 0 && sw.ElapsedMilliseconds < 20000)
                        Pump(100);
                    long first = player.Time;
                    Pump(1500);
                    Assert.True(first > 0);
                    Assert.True(player.Time > first);
                    Assert.Equal("One", Field<ChannelData>(f, "curcd").Name);
                }
                finally { Close(f); }
            }
        }

        /// <summary>
        /// From One, Up gives Two. Down gives One, and Down again wraps to the last channel,
        /// Twelve. prevChan then returns to One, the channel tuned just before.
        /// </summary>
        [Fact]
        public void ChannelUpDownMovesThroughTheNodeAndWraps()
        {
            Form1 f = Open();
            try
            {
                f.setChannel(Channel(1, "One", false), "TREEVIEW");
                Call(f, "chUpDown", "Up");
                Assert.Equal(2, Field<ChannelData>(f, "curcd").Num);
                Call(f, "chUpDown", "Down");
                Call(f, "chUpDown", "Down");
                Assert.Equal(12, Field<ChannelData>(f, "curcd").Num);
                // the channel left is the one recalled
                Call(f, "prevChan");
                Assert.Equal(1, Field<ChannelData>(f, "curcd").Num);
            }
            finally { Close(f); }
        }

        /// <summary>
        /// Digits 1 then 2 build 12 but tune nothing while the entry is pending. Once the OSD
        /// timeout has passed, channel 12 is tuned.
        /// </summary>
        [Fact]
        public void DigitsTuneTheChannelWithThatNumber()
        {
            Form1 f = Open();
            try
            {
                f.setChannel(Channel(2, "Two", false), "TREEVIEW");
                Call(f, "numpadInput", 1);
                Call(f, "numpadInput", 2);
                Assert.Equal(2, Field<ChannelData>(f, "curcd").Num);
                Pump(Properties.Settings.Default.OSDTImeout + 500);
                Assert.Equal(12, Field<ChannelData>(f, "curcd").Num);
                Assert.Equal("Twelve", Field<ChannelData>(f, "curcd").Name);
            }
            finally { Close(f); }
        }

        [Fact]
        public void AspectZoomAndMaskCycleInTheirOrder()
        {
            Form1 f = Open();
            try
            {
                f.setChannel(Channel(1, "One", false), "TREEVIEW");
                VlcMediaPlayer player = Field<VlcMediaPlayer>(f, "player");
                // Starting from default gives the cycle a known first step. Default maps to a null
                // aspect ratio in libVLC.
                Call(f, "setAr", "default");
                string[] ars = { "4:3", "14:9", "16:10", "16:9", "default" };
                foreach (string ar in ars)
                {
                    Call(f, "cycleAr");
                    Assert.Equal(ar, f.curar);
                    Assert.Equal(ar == "default" ? null : ar, player.AspectRatio);
                }

                ChanSettings cs = Field<ChanSettings>(f, "curSettings");
                // Eleven steps up reach 2.0, and one more wraps to 1.0. A step down from 1.0 stays
                // at 1.0.
                for (int i = 0; i < 11; i++) Call(f, "cycleZoom", true);
                Assert.Equal(2.0f, cs.Zoom);
                Call(f, "cycleZoom", true);
                Assert.Equal(1.0f, cs.Zoom);
                Call(f, "cycleZoom", false);
                Assert.Equal(1.0f, cs.Zoom);
                // a zoom picked from the menu is where the keys go on from
                Field<ToolStripMenuItem>(f, "toolStripMenuItem13").PerformClick();
                Call(f, "cycleZoom", true);
                Assert.Equal(1.6f, cs.Zoom);

                Panel top = Field<Panel>(f, "panel2");
                // Five steps reach the 16:9 mask, which shows the top bar with some height. Four
                // more, nine in all, bring cmask back to 0 and hide the bar.
                for (int i = 0; i < 5; i++) Call(f, "cycleMask", true);
                Assert.Equal(16.0f / 9.0f, cs.Mask);
                Assert.True(top.Visible && top.Height > 0);
                for (int i = 0; i < 4; i++) Call(f, "cycleMask", true);
                Assert.Equal(0, Field<int>(f, "cmask"));
                Assert.False(top.Visible);
            }
            finally { Close(f); }
        }

        [Fact]
        public void ZoomCropsTheCentreOfThePicture()
        {
            using (TestMedia.StartUdpStream(Port))
            {
                Form1 f = Open();
                try
                {
                    f.setChannel(Channel(1, "One", false), "TREEVIEW");
                    WaitForVideo(Field<VlcMediaPlayer>(f, "player"));
                    // At zoom 2.0 on the 320x240 clip, the visible part is 160x120. That leaves
                    // (320 - 160) / 2 = 80 on the left and right, and (240 - 120) / 2 = 60 on the
                    // top and bottom.
                    Call(f, "vlcSetZoom", 2.0f);
                    // the 320x240 clip's middle 160x120, as left+top+right+bottom borders
                    Assert.Equal("80+60+80+60", Field<string>(f, "cropGeometry"));
                }
                finally { Close(f); }
            }
        }

        [Fact]
        public void ZoomIsKeptForEachChannelAndANewChannelShowsThePlainPicture()
        {
            // Per-channel zoom is switched on and the stored list emptied, so Two starts with
            // nothing saved. Both settings are switched off again in finally.
            Properties.Settings.Default.PerChEnabledV1 = true;
            Properties.Settings.Default.PerChZoomRatioV1 = true;
            ChannelSettings.List.Clear();
            string shot = Path.Combine(TestMedia.Dir, "zoom-" + Guid.NewGuid().ToString("N") + ".png");
            using (TestMedia.StartUdpStream(Port))
            using (TestMedia.StartUdpStream(Port + 2))
            {
                Form1 f = Open();
                try
                {
                    VlcMediaPlayer player = Field<VlcMediaPlayer>(f, "player");
                    f.setChannel(Channel(1, "One", false), "TREEVIEW");
                    WaitForVideo(player);
                    Call(f, "vlcSetZoom", 2.0f);
                    Pump(1000);
                    // Two has nothing saved: One's zoom is not handed on, neither kept nor left in libVLC
                    f.setChannel(Channel(2, "Two", false), "TREEVIEW");
                    Assert.Equal(1.0f, Field<ChanSettings>(f, "curSettings").Zoom);
                    WaitForVideo(player);
                    Pump(1500);
                    // A snapshot at the source's full 320x240 shows that no crop from One is still
                    // applied.
                    Assert.True(player.TakeSnapshot(shot, 0, 0));
                    using (Image picture = Image.FromFile(shot))
                        Assert.Equal(new Size(320, 240), picture.Size);
                    f.setChannel(Channel(1, "One", false), "TREEVIEW");
                    // Returning to One restores its saved 2.0. Two now has its own stored entry of
                    // 1.0, found by number and name.
                    Assert.Equal(2.0f, Field<ChanSettings>(f, "curSettings").Zoom);
                    Assert.Equal(1.0f, ChannelSettings.List.Find(ChannelSettings.byNameAndNumber(2, "Two")).Zoom);
                }
                finally
                {
                    Close(f);
                    Properties.Settings.Default.PerChEnabledV1 = false;
                    Properties.Settings.Default.PerChZoomRatioV1 = false;
                }
            }
        }

        /// <summary>
        /// Waits up to 20 seconds for a video width but does not fail on its own; the callers'
        /// later assertions catch a missing picture.
        /// </summary>
        static void WaitForVideo(VlcMediaPlayer player)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (player.VideoWidth <= 0 && sw.ElapsedMilliseconds < 20000)
                Pump(100);
        }

        [Fact]
        public void PictureInPictureKeepsItsClientSizeForTheVideo()
        {
            Form1 f = Open();
            Properties.Settings.Default.ShowInNewWindowSize = System.Drawing.Size.Empty;
            Properties.Settings.Default.ShowInNewWindowLocation = System.Drawing.Point.Empty;
            try
            {
                f.setChannel(Channel(1, "One", false), "TREEVIEW");
                Call(f, "toggleSinglePIP");
                Pump(200);
                // The client size and the player are read before exit closes the window.
                System.Drawing.Size client = f.pip_last_instance.ClientSize;
                VlcMediaPlayer pip = (VlcMediaPlayer)typeof(VlcNewWindowForm).GetField("player_new", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f.pip_last_instance);
                f.pip_last_instance.exit();
                // the designer's client size, which libVLC's window must not outgrow
                Assert.Equal(new System.Drawing.Size(400, 225), client);
                // closing the window stops and releases its player
                Assert.Equal(IntPtr.Zero, pip.p_mi);
            }
            finally { Close(f); }
        }

        /// <summary>
        /// Password is set and Unlocked cleared, so tuning the locked Twelve after One opens the
        /// password dialog. The timer closes it 300 ms later with no entry, and the tuned channel
        /// must stay One. The saved password is restored and the window closed in finally.
        /// </summary>
        [Fact]
        public void LockedChannelDoesNotPlayWithoutThePassword()
        {
            Form1 f = Open();
            string saved = PasswordEncription.Password;
            PasswordEncription.Password = "secret";
            PasswordEncription.Unlocked = false;
            // closes the password dialog without an entry
            System.Windows.Forms.Timer cancel = new System.Windows.Forms.Timer();
            cancel.Interval = 300;
            // Breaks right after closing one Password form, so the open-forms collection is not
            // walked after it changes.
            cancel.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    if (open is Password) { open.Close(); break; }
            };
            try
            {
                f.setChannel(Channel(1, "One", false), "TREEVIEW");
                cancel.Start();
                f.setChannel(Channel(12, "Twelve", true), "TREEVIEW");
                Assert.Equal(1, Field<ChannelData>(f, "curcd").Num);
            }
            finally
            {
                cancel.Dispose();
                PasswordEncription.Password = saved;
                Close(f);
            }
        }
    }
}

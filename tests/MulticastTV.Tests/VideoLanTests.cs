/*
 * Checks the VideoLan wrapper as the program uses it: a cvlc UDP stream played into the handle of
 * a shown Form. The test waits up to 10 s for the Playing state through StateChanged, then polls
 * until player.Time reaches 2000, asserts that a video output exists, and stops the player. The
 * player and the client are disposed in that order after the checks.
 */
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VideoLan;
using Xunit;

namespace MulticastTV.Tests
{
    /// <summary>
    /// The libVLC wrapper as the program joins it: VideoLanClient, a player drawing into a window, a udp address.
    /// </summary>
    public class VideoLanTests
    {
        [Fact]
        public void PlayerPlaysUdpStreamIntoWindow()
        {
            Globals.vlcargs = new string[] { "--no-video-title-show", "--quiet" };
            using (TestMedia.StartUdpStream(51234))
            using (Form form = new Form())
            using (ManualResetEvent playing = new ManualResetEvent(false))
            {
                form.Show();
                VideoLanClient vlc = new VideoLanClient();
                VlcMediaPlayer player = vlc.NewMediaPlayer(form.Handle);
                player.StateChanged += delegate (object sender, StateChangedEventArgs e)
                {
                    if (e.NewState == VlcMediaState.Playing)
                        playing.Set();
                };
                // The address is passed as NUL-terminated UTF-8 bytes, and "@" makes it a
                // listening udp address.
                VlcMedia media = vlc.NewMedia(Encoding.UTF8.GetBytes("udp://@127.0.0.1:51234\0"));
                player.Load(media);
                media.Dispose();
                player.Play();

                Assert.True(playing.WaitOne(10000));
                Stopwatch watch = Stopwatch.StartNew();
                // Polls every 200 ms, giving up after 20 s so a stalled stream fails the assertion
                // below instead of hanging.
                while (player.Time < 2000 && watch.ElapsedMilliseconds < 20000)
                    Thread.Sleep(200);
                Assert.True(player.Time >= 2000, "time " + player.Time);
                Assert.True(player.HasVout);

                player.Stop();
                Assert.Equal(VlcMediaState.Stopped, player.State);
                player.Dispose();
                vlc.Dispose();
            }
        }
    }
}

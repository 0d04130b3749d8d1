using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VideoLan;

namespace MulticastTV
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The second libVLC player that records now. Not null while it records.
        /// </summary>
        VideoLanClient vlc_rec;
        VlcMediaPlayer player_rec;
        /// <summary>
        /// Records now when RecRaw is set.
        /// </summary>
        DumpToFile dump_rec;

        /// <summary>
        /// Record now: 1 starts recording the channel into RecFolder, 0 stops it. The file is
        /// the raw stream when RecRaw is set, otherwise libVLC muxes it in RecordingFormat.
        /// </summary>
        private void recordnow(int onOff, string ip, string name)
        {
            if (onOff == 1)
            {
                string format = Properties.Settings.Default.RecRaw ? "ts" : Properties.Settings.Default.RecordingFormat;
                string file = Path.Combine(Properties.Settings.Default.RecFolder, Rec.fileName(name) + "." + format);
                if (Properties.Settings.Default.RecRaw)
                {
                    dump_rec = new DumpToFile();
                    dump_rec.start(ip, file);
                }
                else
                {
                    vlc_rec = new VideoLanClient();
                    player_rec = vlc_rec.NewMediaPlayer(IntPtr.Zero);
                    VlcMedia media_rec;
                    if (!ip.Contains("://"))	//if not URL add prefix
                        media_rec = vlc_rec.NewMedia(Encoding.UTF8.GetBytes(Properties.Settings.Default.PlaylistPrefix + ip));
                    else
                        media_rec = vlc_rec.NewMedia(Encoding.UTF8.GetBytes(ip));
                    media_rec.AddOption(Encoding.UTF8.GetBytes(":sout=#std{access=file,mux=" + format + ",dst=\"" + file + "\"}"));
                    player_rec.Load(media_rec);
                    media_rec.Dispose();
                    player_rec.Play();
                }
                Globals.RecInstanceCount++;
                label1.Visible = true;
                recLabelSize();
            }
            else
            {
                if (dump_rec == null && vlc_rec == null)
                    return;
                if (dump_rec != null)
                {
                    dump_rec.stop();
                    dump_rec = null;
                }
                if (vlc_rec != null)
                {
                    player_rec.Stop();
                    player_rec.Dispose();
                    vlc_rec.Dispose();
                    player_rec = null;
                    vlc_rec = null;
                }
                Globals.RecInstanceCount--;
                label1.Visible = false;
            }
        }
    }
}

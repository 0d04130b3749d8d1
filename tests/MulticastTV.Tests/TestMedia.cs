/*
 * Supplies the media for the recording and player tests: one MPEG-TS clip, built lazily by
 * encoding a drawn PNG frame with cvlc, and cvlc processes that stream it over UDP. Clip builds
 * the file once under a lock and reuses it across runs while it exists and is not empty.
 * StartUdpStream depends on Clip, and every cvlc launch goes through Cvlc. The returned Stopper
 * ends the stream when the test disposes it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;

namespace MulticastTV.Tests
{
    /// <summary>
    /// A short MPEG-TS clip made once with cvlc, and a cvlc process that streams it in a loop to a loopback UDP port.
    /// cvlc refuses to run as root, so it runs as nobody.
    /// </summary>
    public static class TestMedia
    {
        /// <summary>
        /// Serializes Clip, so tests running in parallel build the file only once.
        /// </summary>
        static readonly object sync = new object();
        static string clip;

        public static string Dir
        {
            get
            {
                // A fixed folder shared by every test and every run, unlike the per-test folders
                // in RecTests.
                string d = Path.Combine(Path.GetTempPath(), "mtv-test-media");
                Directory.CreateDirectory(d);
                return d;
            }
        }

        public static string Clip
        {
            get
            {
                lock (sync)
                {
                    // The file is checked again, so a clip deleted since the last call gets
                    // rebuilt.
                    if (clip != null && File.Exists(clip)) return clip;
                    string png = Path.Combine(Dir, "frame.png");
                    string ts = Path.Combine(Dir, "clip.ts");
                    // An empty clip.ts, such as one left by a failed encode, is treated as
                    // missing.
                    if (!File.Exists(ts) || new FileInfo(ts).Length == 0)
                    {
                        using (Bitmap bmp = new Bitmap(320, 240))
                        using (Graphics g = Graphics.FromImage(bmp))
                        {
                            g.Clear(Color.SteelBlue);
                            g.FillEllipse(Brushes.Yellow, 100, 60, 120, 120);
                            bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        Cvlc("-q --image-duration=30 --image-fps=25 \"" + png + "\" --sout \"#transcode{vcodec=mp2v,vb=800,fps=25}:std{access=file,mux=ts,dst=" + ts + "}\" vlc://quit").WaitForExit(120000);
                    }
                    clip = ts;
                    return clip;
                }
            }
        }

        /// <summary>Streams the clip in a loop to udp 127.0.0.1:port until disposed.</summary>
        public static IDisposable StartUdpStream(int port)
        {
            Process p = Cvlc("-q --loop \"" + Clip + "\" --sout \"#std{access=udp,mux=ts,dst=127.0.0.1:" + port + "}\"");
            // Gives cvlc a second to start sending before the caller begins listening.
            Thread.Sleep(1000);
            return new Stopper(p);
        }

        static Process Cvlc(string args)
        {
            Directory.CreateDirectory(Dir);
            new DirectoryInfo(Dir).Attributes = FileAttributes.Normal;
            // Opened to all users because cvlc runs as nobody and must be able to write clip.ts
            // here.
            Process.Start("chmod", "777 \"" + Dir + "\"").WaitForExit();
            ProcessStartInfo psi = new ProcessStartInfo("runuser", "-u nobody -- cvlc " + args);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process p = Process.Start(psi);
            // Output and errors are read and discarded, so full pipes never stall cvlc.
            p.OutputDataReceived += delegate { };
            p.ErrorDataReceived += delegate { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        class Stopper : IDisposable
        {
            readonly Process p;
            public Stopper(Process p) { this.p = p; }
            public void Dispose()
            {
                // pkill -P stops the children of the runuser process, which is where cvlc runs,
                // then the process itself is killed. Any failure is swallowed, so Dispose does not
                // throw.
                try { Process.Start("pkill", "-P " + p.Id).WaitForExit(); if (!p.HasExited) p.Kill(); } catch { }
            }
        }
    }
}

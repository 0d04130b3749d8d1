using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace MulticastTV
{
    /// <summary>
    /// The job of one row of the Recordings table, held in its "object" column. Timer
    /// recordings are raw: the channel is dumped through DumpToFile from Start to Stop into
    /// RecFolder, and the row's Status goes from "pending" to "recording" and "finished".
    /// The timers run on the thread that scheduled the row (the UI thread).
    /// </summary>
    public class Rec
    {
        DataRow row;
        string ip;
        DumpToFile dump = new DumpToFile();
        Timer startTimer = new Timer();
        Timer stopTimer = new Timer();
        bool running;

        internal Rec(DataRow row, string ip)
        {
            this.row = row;
            this.ip = ip;
            startTimer.Interval = msUntil((DateTime)row["Start"]);
            stopTimer.Interval = msUntil((DateTime)row["Stop"]);
            startTimer.Tick += new EventHandler(startTimer_Tick);
            stopTimer.Tick += new EventHandler(stopTimer_Tick);
            startTimer.Start();
            stopTimer.Start();
        }

        /// <summary>
        /// A time already reached gives the shortest interval, so it fires at once.
        /// </summary>
        static int msUntil(DateTime time)
        {
            return (int)Math.Max(1, time.Subtract(DateTime.Now).TotalMilliseconds);
        }

        /// <summary>
        /// "name yyyy-MM-dd HH-mm-ss", with the characters a file name can't hold replaced.
        /// </summary>
        internal static string fileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
        }

        private void startTimer_Tick(object sender, EventArgs e)
        {
            startTimer.Stop();
            dump.start(ip, Path.Combine(Properties.Settings.Default.RecFolder, fileName(row["Channel"].ToString()) + ".ts"));
            running = true;
            Globals.RecInstanceCount++;
            row["Status"] = "recording";
        }

        private void stopTimer_Tick(object sender, EventArgs e)
        {
            stop();
            row["Status"] = "finished";
        }

        /// <summary>
        /// Ends the job: it will not start, and a running recording stops.
        /// </summary>
        internal void stop()
        {
            startTimer.Dispose();
            stopTimer.Dispose();
            if (running)
            {
                dump.stop();
                running = false;
                Globals.RecInstanceCount--;
            }
        }
    }
}

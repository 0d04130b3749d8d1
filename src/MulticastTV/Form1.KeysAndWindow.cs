/*
 * Turns keyboard input, mouse clicks on the video and a private window message into player
 * commands, switches the form among normal, minimal-window and full-screen layouts, and adds
 * recording jobs from the menus. Keys reaching the picture go to KeyEventHandler, which matches
 * them against user-configurable settings. WndProc maps the private message's wParam codes onto
 * mostly the same actions, so input from outside the form can drive it. The layout methods share
 * the FullScreen and WindowMode settings and the prevmode field: leaving full screen returns to
 * the minimal window only when prevmode is "min", and normalModeSettings clears both flags. Each
 * recording handler adds one row to RecTableContainer.dt and then calls StandBy.loadTimerJobs.
 */
using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Threading;
using PlugInterface;
using System.Xml.Serialization;
using System.IO.Pipes;
using System.Collections.Concurrent;
using MulticastTV;
using System.Security.Permissions;

namespace MulticastTV
{
	public partial class Form1 : Form
	{
        /// <summary>
        /// Read-only access to hiddenMousePos; no code here writes the field.
        /// </summary>
        public Point HiddenMousePos { get { return hiddenMousePos; } }
        /// <summary>
        /// Schedules a recording of the programme selected in listView1, whose Tag is an object[]
        /// holding the start DateTime at [0], the channel name at [2], the title at [3] and the
        /// source id at [4]. With nothing selected the click does nothing. The stop time is the
        /// start of the next list row when there is one, otherwise it is asked for in a dialog.
        /// Both times are then shifted by the configured offsets, and a start already in the past
        /// is pulled up to now.
        /// </summary>
        private void recordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // dtstop is set to now only so that it has a value; both branches below overwrite it
            // before it is used.
            DateTime now = DateTime.Now, dtstart, dtstop = DateTime.Now;
            if (listView1.SelectedItems.Count > 0)
            {
                dtstart = (DateTime)((object[])listView1.SelectedItems[0].Tag)[0];
                string title = (string)((object[])listView1.SelectedItems[0].Tag)[3];
                string source_id = (string)((object[])listView1.SelectedItems[0].Tag)[4];
                string channelname = (string)((object[])listView1.SelectedItems[0].Tag)[2];
                // The next row counts as the following programme only if it exists (Count - 1 >=
                // index + 1) and its text is longer than two characters; otherwise the user must
                // supply the stop time.
                if (listView1.Items.Count - 1 >= listView1.SelectedIndices[0] + 1 && listView1.Items[listView1.SelectedIndices[0] + 1].Text.Length > 2)
                {
                    // The stop time is the next programme's start, read from element [0] of that
                    // row's Tag.
                    dtstop = (DateTime)((object[])listView1.Items[listView1.SelectedIndices[0] + 1].Tag)[0];
                }
                else
                {
                    // The dialog opens modally, seeded with the start time, and getStopDate is
                    // read after it closes, whatever button closed it.
                    EnterStopTime dialog = new EnterStopTime(dtstart);
                    dialog.ShowDialog();
                    dtstop = dialog.getStopDate;
                }
                
                // The offsets are minutes and are applied only after the stop time is fixed, so a
                // negative start offset begins the recording early and a positive stop offset lets
                // it run over.
                dtstart=dtstart.AddMinutes(MulticastTV.Properties.Settings.Default.RecStartOffset);
                dtstop=dtstop.AddMinutes(MulticastTV.Properties.Settings.Default.RecStopOffset);
                //check times
                System.TimeSpan diffStart = dtstart.Subtract(now);
                // Worked case: now 20:10, start 20:00 with offset -2 gives 19:58, stop 21:00 with
                // offset +5 gives 21:05; the start is in the past and the stop is not, so the
                // start becomes 20:10:02 and the stored duration is about 54.97 minutes. If both
                // times are past, the row is added unchanged.
                if (diffStart.TotalMinutes < 0)
                {
                    System.TimeSpan diffStop = dtstop.Subtract(now);
                    if (diffStop.TotalMinutes > 0)
                    {
                        dtstart = now.AddSeconds(2);
                    }
                }

                // Row order: start, stop, title, duration in minutes, an empty string, channel
                // name, the status "pending", source id. StandBy.loadTimerJobs is called after
                // every insert.
                RecTableContainer.dt.Tables[0].Rows.Add(dtstart, dtstop, title, dtstop.Subtract(dtstart).TotalMinutes, String.Empty, channelname, "pending", source_id);
                StandBy.loadTimerJobs();
            }
        }

        /// <summary>
        /// Schedules a recording of the channel selected in treeView1, starting two seconds from
        /// now and lasting the given number of minutes. SelectedNode must be set and its Tag must
        /// be a ChannelData, or the cast throws. A locked channel needs passwordAlert to return
        /// true; otherwise nothing is scheduled.
        /// </summary>
        private void treeViewAddToSched(double minutes)
        {
            // channelname is never reassigned here, so the last column of the row is always an
            // empty string.
            string channelname = ""; string title = ""; string ip = "";

            ChannelData programData = (ChannelData)treeView1.SelectedNode.Tag;
            title = programData.Name;
            ip = programData.Ip;
            bool locked = programData.Locked;

            if (locked)
            {
                if (!passwordAlert())
                    return;
            }

            DateTime dtstart;
            DateTime dtstop;
            DateTime now = DateTime.Now;
            // The start lies two seconds ahead, the same margin the programme menu uses when a
            // programme is already running. The duration column then equals minutes exactly, for
            // example 90 for the 1 h 30 min item.
            dtstart = now.AddSeconds(2);
            dtstop = dtstart.AddMinutes(minutes);
            
            // The sixth value is the channel's ip and the last is the empty channelname, in the
            // same column order as the programme menu's rows.
            RecTableContainer.dt.Tables[0].Rows.Add(dtstart, dtstop, title, dtstop.Subtract(dtstart).TotalMinutes, String.Empty, ip, "pending", channelname);
            StandBy.loadTimerJobs();
        }

        /// <summary>
        /// Clicking the parent item only opens the drop-down that lists the fixed recording
        /// lengths.
        /// </summary>
        private void lengthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            addToRecordingSchedulerToolStripMenuItem.ShowDropDown();
        }

        /// <summary>
        /// Each length item passes a fixed number of minutes: 10, 30, 60, 90, 120, 150 and 180 in
        /// the order below.
        /// </summary>
        private void minToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(10);
        }
        private void minToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(30);
        }
        private void hourToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(60);
        }
        private void hour30MinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(90);
        }
        private void hoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(120);
        }
        private void hours30MinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(150);
        }
        private void hoursToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            treeViewAddToSched(180);
        }


        private void pictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Arrow keys are input keys here, so they don't also move the focus off the picture.
            e.IsInputKey = e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right;
            // Every key that reaches the picture is dispatched here during preview, with both its
            // key code and its full key data, which includes the modifiers.
            KeyEventHandler(e.KeyCode, e.KeyData);
        }
        /// <summary>
        /// Completes a minimize that KeyEventHandler put off. It acts only once no modifier is
        /// held, and it clears the flag first so one request minimizes only once.
        /// </summary>
        private void pictureBox1_KeyUp(object sender, KeyEventArgs e)
        {
            if (minimizeOnKeyUp && e.Modifiers == Keys.None)
            {
                minimizeOnKeyUp = false;
                WindowState = FormWindowState.Minimized;
            }
        }
        /// <summary>
        /// Runs each action whose configured key matches. The checks are separate ifs, not
        /// else-ifs, so a key bound to two settings triggers both actions. Left and right volume
        /// compare KeyCode and so ignore modifiers; most other bindings compare KeyData and need
        /// the exact modifiers. Digit-row keys match by KeyCode, so they still enter a digit with a
        /// modifier held, while numpad digits must arrive without one.
        /// </summary>
        public void KeyEventHandler(System.Windows.Forms.Keys KeyCode, System.Windows.Forms.Keys KeyData)
        {
            // Because this compares KeyCode, volume changes even when Shift or Ctrl is held with
            // the bound key.
            if (KeyCode == MulticastTV.Properties.Settings.Default.KeyRIGHT)
            {
                volumeUp();
            }
            if (KeyCode == MulticastTV.Properties.Settings.Default.KeyLEFT)
            {
                volumeDown();
            }
            // cPictSet chooses what up and down change: 1 zoom, 2 picture position, 3 mask, 4
            // reset of dimensions, and any other value the channel. For example, with cPictSet 3
            // the up key calls cycleMask(true).
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyUP)
            {
                if (cPictSet == 1)
                    cycleZoom(true);
                else if (cPictSet == 3)
                    cycleMask(true);
                else if (cPictSet == 2)
                    movePictUpDown(true);
                else if (cPictSet == 4)
                    resetPictDim();
                else
                    chUpDown("Up");
            }
            // Mirrors the up key with false or "Down"; in mode 4 both directions call
            // resetPictDim.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyDOWN)
            {
                if (cPictSet == 1)
                    cycleZoom(false);
                else if (cPictSet == 3)
                    cycleMask(false);
                else if (cPictSet == 2)
                    movePictUpDown(false);
                else if (cPictSet == 4)
                    resetPictDim();
                else
                    chUpDown("Down");
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyRec)
            {
                recNow();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyNormalView)
            {
                setNormalMode();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyMinimal) {
                setWindowMode(false);
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyOSD) {
                toggleOsd();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyFullScreen) {
                setFullScreenMode();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyTable) {
                showchannelTable();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyMute) {
                toggleMute();
            }
            // Each digit from either the numpad or the main row is passed to numpadInput as the
            // number it shows.
            if ((KeyData == Keys.NumPad0) || (KeyCode==Keys.D0))
            {
                numpadInput(0);
            }
            if ((KeyData == Keys.NumPad1) || (KeyCode == Keys.D1))
            {
                numpadInput(1);
            }
            if ((KeyData == Keys.NumPad2) || (KeyCode == Keys.D2))
            {
                numpadInput(2);
            }
            if ((KeyData == Keys.NumPad3) || (KeyCode == Keys.D3))
            {
                numpadInput(3);
            }
            if ((KeyData == Keys.NumPad4) || (KeyCode == Keys.D4))
            {
                numpadInput(4);
            }
            if ((KeyData == Keys.NumPad5) || (KeyCode == Keys.D5))
            {
                numpadInput(5);
            }
            if ((KeyData == Keys.NumPad6) || (KeyCode == Keys.D6))
            {
                numpadInput(6);
            }
            if ((KeyData == Keys.NumPad7) || (KeyCode == Keys.D7))
            {
                numpadInput(7);
            }
            if ((KeyData == Keys.NumPad8) || (KeyCode == Keys.D8))
            {
                numpadInput(8);
            }
            if ((KeyData == Keys.NumPad9) || (KeyCode == Keys.D9))
            {
                numpadInput(9);
            }
            // Pause, faster and slower act on the running playback.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyPause)
            {
                vlcpause();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyFaster)
            {
                vlcfaster();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeySlower)
            {
                vlcslower();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyTeletext)
            {
                toggleTTX();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeySnapshot)
            {
                takeSnapshot();
            }
            // The recall key goes back to the previous channel, the same action as a middle click
            // on the picture.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyRecall)
           {
                prevChan();
           }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyAR)
           {
               cycleAr();
           }
            // Cycling the picture settings changes cPictSet, and with it what the up and down keys
            // do.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyPictSet)
            {
                cyclePictSettings();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyLanguage)
            {
                cycleAudioLanguages();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeySubtitles)
            {
                cycleSubtitles();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyEPG)
            {
                showDailyEpg();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyPip)
            {
                toggleSinglePIP();
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyMinimize)
            {
                // From the picture it waits until its keys are let go (pictureBox1_KeyUp): Mono misses
                // a key released while minimized, and would keep that modifier on every later key.
                if (pictureBox1.Focused)
                    minimizeOnKeyUp = true;
                else
                    WindowState = FormWindowState.Minimized;
            }
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyQuit)
            {
                this.Close();
            }
            // StandBy.toTray is set before Close so that the closing code can tell a send-to-tray
            // from a quit.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeyToTray)
            {
                StandBy.toTray = true;
                this.Close();
            }
            // F9 is fixed in code rather than read from the settings.
            if (KeyData == Keys.F9)
            {
                TestFunction();
            }
            // The surf key starts or stops TimerSurf and reports the new state both on the OSD and
            // in the status strip.
            if (KeyData == MulticastTV.Properties.Settings.Default.KeySurf) {
                if (TimerSurf.Enabled) {
                    TimerSurf.Stop();
                    notifyOSD("Stop");
                    toolStripStatusGeneralInfo.Text = "Stop";
                } else {
                    TimerSurf.Start();
                    notifyOSD("Start");
                    toolStripStatusGeneralInfo.Text = "Start";
                }
                
            }
            
       }
        /// <summary>
        /// Handles two kinds of messages before the base class. The first test picks out
        /// mouse-button notifications from child windows (message 0x210 with one of three wParam
        /// codes). These are consumed even when no player exists, and base.WndProc never sees them.
        /// The second, message 0x8888, carries a command code in wParam that mostly mirrors
        /// KeyEventHandler's actions. Every other message goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {

            int wParam = (int)m.WParam;
            if (m.Msg == 0x210 && (wParam == 0x201 || wParam == 0x204 || wParam == 0x207))
            {
                // Clicks act only while both vlc and player exist; otherwise the notification is
                // swallowed with no effect.
                if ((vlc != null) && player != null)
                {
                    // A click shows the hidden pointer again and restarts TimerMouseHide, so the
                    // hide countdown begins anew from this click.
                    if (!mouseshown)
                    {
                        System.Windows.Forms.Cursor.Show();
                        mouseshown = true;
                        TimerMouseHide.Stop();
                        TimerMouseHide.Start();
                    }
                    Point hitpoint = pictureBox1.PointToClient(System.Windows.Forms.Cursor.Position);
                    // The click must fall strictly inside the picture bounds, so the edge pixels
                    // at X or Y zero and at the width or height do not count.
                    if (hitpoint.X > 0 && hitpoint.X < pictureBox1.Width && hitpoint.Y > 0 && hitpoint.Y < pictureBox1.Height)
                    {
                        this.pictureBox1.Focus();
                        // This button code opens the context menu at the pointer.
                        if (m.WParam.ToInt32() == 0x204)
                        {
                            this.contextMenuStrip1.Show(System.Windows.Forms.Cursor.Position);
                        }
                        // This button code handles clicks on the video. A click inside the visible
                        // channel table is left to the table. Any other click hides the table,
                        // sends Escape to the focused control, and checks for a double click.
                        if (m.WParam.ToInt32() == 0x201)
                        {
                            Point hitpoint2 = panel1.PointToClient(System.Windows.Forms.Cursor.Position);
                            if (!panel1.Visible || !(hitpoint2.X > 0 && hitpoint2.X < panel1.Width && hitpoint2.Y > 0 && hitpoint2.Y < panel1.Height))
                            {
                                if (panel1.Visible)
                                {
                                    panel1.Hide();
                                }
                                System.Windows.Forms.SendKeys.Send("{ESC}");
                                // Two clicks closer together than TimerEpgTreeview.Interval
                                // milliseconds count as a double click, which toggles full screen
                                // if the player has video output. Example: with a 500 ms interval,
                                // clicks 300 ms apart toggle it.
                                if (System.Math.Abs((DateTime.Now - dtlclick).TotalMilliseconds) < TimerEpgTreeview.Interval)
                                {
                                    if (player != null)
                                    {
                                        if (player.HasVout)
                                        {
                                            setFullScreenMode();
                                        }
                                    }
                                    // Setting dtlclick two seconds back makes a third quick click
                                    // compare against that older time, so it starts a new pair
                                    // rather than toggling again.
                                    dtlclick = DateTime.Now.AddSeconds(-2);
                                }
                                else
                                {
                                    dtlclick = DateTime.Now;
                                }

                            }
                        }
                        // This button code recalls the previous channel.
                        if (m.WParam.ToInt32() == 0x207)
                        {
                            prevChan();
                        }
                    }


                }
                return;
            }

            // wParam 0-9 enter digits, 11-39 map to single commands, 99 closes the form and
            // 100-104 navigate. Navigation goes to the daily EPG form if it is visible, else to
            // the channel table panel1, else to the picture settings. Calls into daily go through
            // Invoke when InvokeRequired, and only after daily.IsHandleCreated, because Invoke
            // needs a window handle.
            if (m.Msg == 0x8888)
            {
                if (m.WParam == new IntPtr(11))
                {
                    volumeDown();
                }
                else if (m.WParam == new IntPtr(12))
                {
                    volumeUp();
                }
                else if (m.WParam == new IntPtr(13))
                {
                    chUpDown("Up");
                }
                else if (m.WParam == new IntPtr(14))
                {
                    chUpDown("Down");
                }
                else if (m.WParam == new IntPtr(15))
                {
                    recNow();
                }
                else if (m.WParam == new IntPtr(16))
                {
                    // Code 16 works as back: it closes daily if it is shown, otherwise the channel
                    // table, and only one of them per message.
                    if (daily.Visible)
                    {
                        daily.Visible = false;
                    }
                    else if (panel1.Visible)
                    {
                        panel1.Visible = false;
                    }
                }
                else if (m.WParam == new IntPtr(17))
                {
                    setWindowMode(false);
                }
                else if (m.WParam == new IntPtr(18))
                {
                    toggleOsd();
                }
                else if (m.WParam == new IntPtr(19))
                {
                    setFullScreenMode();
                }
                else if (m.WParam == new IntPtr(20))
                {
                    showchannelTable();
                }
                else if (m.WParam == new IntPtr(21))
                {
                    toggleMute();
                }
                else if (m.WParam == new IntPtr(0))
                {
                    numpadInput(0);
                }
                else if (m.WParam == new IntPtr(1))
                {
                    numpadInput(1);
                }
                else if (m.WParam == new IntPtr(2))
                {
                    numpadInput(2);
                }
                else if (m.WParam == new IntPtr(3))
                {
                    numpadInput(3);
                }
                else if (m.WParam == new IntPtr(4))
                {
                    numpadInput(4);
                }
                else if (m.WParam == new IntPtr(5))
                {
                    numpadInput(5);
                }
                else if (m.WParam == new IntPtr(6))
                {
                    numpadInput(6);
                }
                else if (m.WParam == new IntPtr(7))
                {
                    numpadInput(7);
                }
                else if (m.WParam == new IntPtr(8))
                {
                    numpadInput(8);
                }
                else if (m.WParam == new IntPtr(9))
                {
                    numpadInput(9);
                }
                else if (m.WParam == new IntPtr(22))
                {
                    vlcpause();
                }
                else if (m.WParam == new IntPtr(23))
                {
                    vlcfaster();
                }
                else if (m.WParam == new IntPtr(24))
                {
                    vlcslower();
                }
                else if (m.WParam == new IntPtr(25))
                {
                    takeSnapshot();
                }
                else if (m.WParam == new IntPtr(26))
                {
                    prevChan();
                }
                else if (m.WParam == new IntPtr(27))
                {
                    cycleAr();
                }
                else if (m.WParam == new IntPtr(28))
                {
                    cyclePictSettings();
                }
                else if (m.WParam == new IntPtr(100))
                {
                    // With no overlay shown, code 100 only adjusts the picture per cPictSet and,
                    // unlike the up key, never changes channel. With cPictSet 0 it does nothing.
                    if (!daily.Visible && !panel1.Visible)
                    {
                        if (cPictSet == 1)
                            cycleZoom(true);
                        else if (cPictSet == 3)
                            cycleMask(true);
                        else if (cPictSet == 2)
                            movePictUpDown(true);
                        else if (cPictSet == 4)
                            resetPictDim();
                    }
                    else if (!daily.Visible && panel1.Visible)
                    {
                        table_UP();
                    }
                    else if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.table_UP));
                        else
                            daily.table_UP();
                    }
                }
                else if (m.WParam == new IntPtr(101))
                {
                    // The single & evaluates both sides but gives the same result as && for these
                    // bools.
                    if (!daily.Visible & !panel1.Visible)
                    {
                        if (cPictSet != 0)
                        {
                            if (cPictSet == 1)
                                cycleZoom(false);
                            else if (cPictSet == 3)
                                cycleMask(false);
                            else if (cPictSet == 2)
                                movePictUpDown(false);
                            else if (cPictSet == 4)
                                resetPictDim();
                        }
                    }
                    else if (!daily.Visible && panel1.Visible)
                    {
                        table_DOWN();
                    }
                    else if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.table_DOWN));
                        else
                            daily.table_DOWN();
                    }
                }
                else if (m.WParam == new IntPtr(102))
                {
                    // Left and right act only while daily or the table is visible. For daily they
                    // call setNextChannel with first argument false for left (code 102) and true
                    // for right (code 103), and false and true for the other two.
                    if (daily.Visible || panel1.Visible)
                    {
                        if (!daily.Visible && panel1.Visible)
                        {
                            table_LEFT();
                        }
                        else if (daily.IsHandleCreated && daily.Visible)
                        {
                            if (daily.InvokeRequired)
                                daily.Invoke(new delegateEpgDetNext(daily.setNextChannel), false, false, true);
                            else
                                daily.setNextChannel(false, false, true);
                        }
                    }
                }
                else if (m.WParam == new IntPtr(103))
                {
                    if (daily.Visible || panel1.Visible)
                    {
                        if (!daily.Visible && panel1.Visible)
                        {
                            table_RIGHT();
                        }
                        else if (daily.IsHandleCreated && daily.Visible)
                        {
                            if (daily.InvokeRequired)
                                daily.Invoke(new delegateEpgDetNext(daily.setNextChannel), true, false, true);
                            else
                                daily.setNextChannel(true, false, true);
                        }
                    }
                }
                else if (m.WParam == new IntPtr(104))
                {
                    // Code 104 is enter: with no overlay it opens the channel table, in the table
                    // it calls table_ENTER("DATAGRID"), and in daily it changes to the selected
                    // channel.
                    if (!daily.Visible && !panel1.Visible)
                    {
                        showchannelTable();
                    }
                    else if (!daily.Visible && panel1.Visible)
                    {
                        table_ENTER("DATAGRID");
                    }
                    else if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.changeChannel));
                        else
                            daily.changeChannel();
                    }
                }
                else if (m.WParam == new IntPtr(29))
                {
                    // Code 29 toggles PIP for the current picture, or from the table while the
                    // table is shown; while daily is visible it does nothing.
                    if (!daily.Visible && !panel1.Visible)
                    {
                        toggleSinglePIP();
                    }
                    else if (!daily.Visible && panel1.Visible)
                    {
                        toggleSinglePIPfromTable();
                    }
                }
                else if (m.WParam == new IntPtr(30))
                {
                    // Codes 30-33 and 36 act only on a visible daily form and are ignored
                    // otherwise.
                    if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.scroll_UP));
                        else
                            daily.scroll_UP();
                    }
                }
                else if (m.WParam == new IntPtr(31))
                {
                    if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.scroll_DOWN));
                        else
                            daily.scroll_DOWN();
                    }
                }
                else if (m.WParam == new IntPtr(32))
                {
                    if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.zoomIn));
                        else
                            daily.zoomIn();
                    }
                }
                else if (m.WParam == new IntPtr(33))
                {
                    if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.zoomOut));
                        else
                            daily.zoomOut();
                    }
                }
                else if (m.WParam == new IntPtr(34))
                {
                    // setFullScreenMode is a toggle, so it is called only when not already in full
                    // screen; the daily EPG is then always shown.
                    if (!MulticastTV.Properties.Settings.Default.FullScreen)
                    {
                        setFullScreenMode();
                    }
                    showDailyEpg();
                }
                else if (m.WParam == new IntPtr(35))
                {
                    toggleTTX();
                }
                else if (m.WParam == new IntPtr(36))
                {
                    if (daily.IsHandleCreated && daily.Visible)
                    {
                        if (daily.InvokeRequired)
                            daily.Invoke(new delegateNoParams(daily.toggleTransparent));
                        else
                            daily.toggleTransparent();
                    }
                }
                else if (m.WParam == new IntPtr(99))
                {
                    Close();
                }
                else if (m.WParam == new IntPtr(37))
                {
                    vlcStop();
                }
                else if (m.WParam == new IntPtr(38))
                {
                    cycleAudioLanguages();
                }
                else if (m.WParam == new IntPtr(39))
                {
                    cycleSubtitles();
                }
                // The result is set to zero for every 0x8888 message, unknown codes included, and
                // base.WndProc is not called for any of them.
                m.Result = IntPtr.Zero;
            }
            else
                base.WndProc(ref m);
        }
        /// <summary>
        /// The preferences dialog is modal. After it closes, the channel configuration, EPG timer,
        /// colours, interface statistics, status strip and video output module are reapplied from
        /// the settings. PasswordEncription.Unlocked is reset, so locked channels ask for the
        /// password again.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesForm prefs = new PreferencesForm(this, path, dataGridView1);
            prefs.ShowDialog();
            channelManagementReconfiguration();
            if (MulticastTV.Properties.Settings.Default.EnableEpgplugin)
                TimerEpgListview.Start();
            else
                TimerEpgListview.Stop();
            dgwColors();
            sidebarcolors();
            getInterfaceStatistics();
            statustripInfo();
            VoutModule = MulticastTV.Properties.Settings.Default.VideoOutV3;
            PasswordEncription.Unlocked = false;
        }
        private void localToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The flag is set before ShowDialog and cleared when it returns, so a second click
            // while the dialog is open opens no other RecForm.
            if (!Globals.RecTableAllreadyOpenned)
            {
                RecForm recForm = new RecForm(path);
                Globals.RecTableAllreadyOpenned = true;
                recForm.ShowDialog();
                Globals.RecTableAllreadyOpenned = false;
            }
        }
        private void checkForNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                panel1.Visible = false;
            }
            // The channel table is hidden first; the new-channel check opens non-modally and the
            // handler returns at once.
            CheckForNewChannels newCh = new CheckForNewChannels(this);
            newCh.Show();
        }

        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemuxForm rForm = new RemuxForm();
            rForm.Show();
        }
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (panel1.Visible)
            {
                panel1.Visible = false;
            }
            openFileDialog1.CheckFileExists = true;
            // The filter accepts five extensions in one entry. Clearing FileName keeps the
            // previous choice from pre-filling the dialog.
            openFileDialog1.Filter = "atvlist, m3u, xls(spec. format), csv(spec. format), txt(m3u format) (*.atvlist;*.m3u;*.xls;*.csv;*.txt)|*.ATVLIST;*.M3U;*.XLS;*.CSV;*.TXT";
            openFileDialog1.FileName = "";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The import runs on a background thread, so the UI is not blocked, and
                // IsBackground keeps the thread from holding the process open on exit.
                Thread impoexpThread = new Thread(new ThreadStart(importInNewThread));
                impoexpThread.IsBackground = true;
                impoexpThread.Start();
            }
        }
        /// <summary>
        /// Runs on the import thread. Favourites are saved before fillChannelTable replaces the
        /// channel table and restored after it. Then channelManagementReconfiguration is marshalled
        /// to the UI thread with Invoke, and the "Menu" table is written to channellist.xml one
        /// folder above UserAppPath. It reads openFileDialog1.FileName from this thread.
        /// </summary>
        private void importInNewThread()
        {
            PreserveFavourites pfav = new PreserveFavourites(Globals.UserAppPath);
            pfav.saveBeforeImporting();
            StandBy.fillChannelTable(openFileDialog1.FileName);
            pfav.restoreAfterImporting();
            this.Invoke(new delegateNoParams(channelManagementReconfiguration));
            ChannelTable.menu.Tables["Menu"].WriteXml(Globals.UserAppPath + @"\..\channellist.xml");
        }

        /// <summary>
        /// Switches between the minimal window and the normal layout. When it is called from full
        /// screen, the sleep and screensaver state are restored first and the overlays closed. If
        /// not already in minimal mode, or when init is true, it goes to minimal: strips hidden,
        /// tool-window border, WindowMode set, FullScreen cleared and prevmode "min". Otherwise it
        /// returns to the normal layout. It always ends with pictureDimensions.
        /// </summary>
        private void setWindowMode(bool init)
        {
            if (MulticastTV.Properties.Settings.Default.FullScreen)
            {
                if (Globals.RecInstanceCount == 0 && !MulticastTV.Properties.Settings.Default.ScreenSaver)
                {
                    // Calling SetThreadExecutionState with only ES_CONTINUOUS clears the earlier
                    // keep-awake request. It is skipped while a recording instance is counted or
                    // when the ScreenSaver setting is on.
                    SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
                }
                if (!MulticastTV.Properties.Settings.Default.ScreenSaver) { SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, true, 0, 0); }
                if (allwaysOnTopToolStripMenuItem.CheckState == CheckState.Checked)
                    this.TopMost = true;
                if (this.panel4.Visible)
                {
                    showEpgPopup(false);
                }
                if (daily.Visible)
                {
                    daily.Visible = false;
                }
            }
            if (!MulticastTV.Properties.Settings.Default.WindowMode || init)
            {
                WindowState = FormWindowState.Normal;
                menuStrip1.Hide();
                statusStrip1.Hide();
                this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                MulticastTV.Properties.Settings.Default.WindowMode = true;
                MulticastTV.Properties.Settings.Default.FullScreen = false;
                windowToolStripMenuItem.CheckState = CheckState.Checked;
                fullscreenToolStripMenuItem.CheckState = CheckState.Unchecked;
                fullScreenToolStripMenuItem1.CheckState = CheckState.Unchecked;
                if (treeToolStripMenuItem.CheckState == CheckState.Checked)
                {
                    // swappanels decides whether the tree lives in Panel1 or Panel2; the tree menu
                    // item's check state decides whether it shows.
                    if (swappanels)
                        splitContainer1.Panel1Collapsed = false;
                    else
                        splitContainer1.Panel2Collapsed = false;
                }
                else
                {
                    if (swappanels)
                        splitContainer1.Panel1Collapsed = true;
                    else
                        splitContainer1.Panel2Collapsed = true;
                }
                prevmode = "min";
            }
            else
            {
                normalModeSettings();
                prevmode = "";
            }
            pictureDimensions();
        }
        /// <summary>
        /// Toggles full screen. Entering it keeps the system and display awake unless a recording
        /// is counted or ScreenSaver is set, turns the screensaver off, removes the border,
        /// collapses the tree and hides the strips, sets the flags and maximizes. Leaving it shows
        /// the pointer again and returns to the minimal window when prevmode is "min", otherwise to
        /// the normal layout.
        /// </summary>
        private void setFullScreenMode()
        {
            if (!MulticastTV.Properties.Settings.Default.FullScreen)
            {
                if (Globals.RecInstanceCount == 0 && !MulticastTV.Properties.Settings.Default.ScreenSaver)
                {
                    SetThreadExecutionState(EXECUTION_STATE.ES_SYSTEM_REQUIRED | EXECUTION_STATE.ES_CONTINUOUS);
                }
                if (!MulticastTV.Properties.Settings.Default.ScreenSaver) { SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, false, 0, 0); }
                fullscreenToolStripMenuItem.CheckState = CheckState.Checked;
                fullScreenToolStripMenuItem1.CheckState = CheckState.Checked;
                windowToolStripMenuItem.CheckState = CheckState.Unchecked;
                this.FormBorderStyle = FormBorderStyle.None;
                if (swappanels)
                    splitContainer1.Panel1Collapsed = true;
                else
                    splitContainer1.Panel2Collapsed = true;
                if (menuStrip1.Visible)
                {
                    menuStrip1.Visible = false;
                }
                if (statusStrip1.Visible)
                {
                    statusStrip1.Visible = false;
                }
                MulticastTV.Properties.Settings.Default.FullScreen = true;
                MulticastTV.Properties.Settings.Default.WindowMode = false;
                WindowState = FormWindowState.Maximized;
                // TopMost is dropped while any PIP instance is counted.
                if (pipInstances > 0)
                {
                    TopMost = false;
                }
                // Restarting TimerMouseHide begins the hide countdown for the pointer in full
                // screen.
                TimerMouseHide.Stop();
                TimerMouseHide.Start();
            }
            else
            {
                TimerMouseHide.Stop();
                // A pointer hidden in full screen is shown again.
                if (!mouseshown)
                {
                    Cursor.Show();
                    mouseshown = true;
                }
                if (allwaysOnTopToolStripMenuItem.CheckState == CheckState.Checked)
                    this.TopMost = true;
                if (this.panel4.Visible)
                {
                    showEpgPopup(false);
                }
                if (daily.Visible)
                {
                    daily.Visible = false;
                }
                // FullScreen is still true here, so setWindowMode(false) restores the sleep and
                // screensaver state itself and, since WindowMode is false, switches to the minimal
                // window.
                if (prevmode == "min")
                {
                    setWindowMode(false);
                }
                else
                {

                    // This branch restores the sleep and screensaver state itself because
                    // normalModeSettings does not touch them.
                    if (Globals.RecInstanceCount == 0 && !MulticastTV.Properties.Settings.Default.ScreenSaver)
                    {
                        SetThreadExecutionState(EXECUTION_STATE.ES_CONTINUOUS);
                    }
                    if (!MulticastTV.Properties.Settings.Default.ScreenSaver) { SystemParametersInfo(SPI_SETSCREENSAVEACTIVE, true, 0, 0); }
                    normalModeSettings();
                    FormBorderStyle = FormBorderStyle.Sizable;
                    prevmode = "";
                }

            }
            pictureDimensions();
        }

        /// <summary>
        /// Goes back to the normal layout from any mode. From full screen entered via the minimal
        /// window, the first call below lands in minimal mode and sets WindowMode, so the second
        /// call then moves it to normal.
        /// </summary>
        private void setNormalMode()
        {
            if (this.panel4.Visible)
            {
                showEpgPopup(false);
            }
            if (daily.Visible)
            {
                daily.Visible = false;
            }
            if (allwaysOnTopToolStripMenuItem.CheckState == CheckState.Checked)
                this.TopMost = true;
            if (MulticastTV.Properties.Settings.Default.FullScreen)
            {
                setFullScreenMode();
            }
            if (MulticastTV.Properties.Settings.Default.WindowMode)
            {
                setWindowMode(false);
            }
            pictureDimensions();
        }
        /// <summary>
        /// Applies the normal layout: menu shown, status strip shown only if StatusBarView is set,
        /// sizable border, title reset, mode menu items unchecked and the tree shown per its menu
        /// item. Both mode flags are cleared. It does not change the sleep or screensaver state,
        /// which callers handle.
        /// </summary>
        private void normalModeSettings()
        {
            menuStrip1.Show();
            if (MulticastTV.Properties.Settings.Default.StatusBarView)
            {
                statusStrip1.Show();
            }
            WindowState = FormWindowState.Normal;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.Text = "MulticastTV VLC-FE";
            windowToolStripMenuItem.CheckState = CheckState.Unchecked;
            fullscreenToolStripMenuItem.CheckState = CheckState.Unchecked;
            fullScreenToolStripMenuItem1.CheckState = CheckState.Unchecked;
            if (treeToolStripMenuItem.CheckState == CheckState.Checked)
            {
                if (swappanels)
                    splitContainer1.Panel1Collapsed = false;
                else
                    splitContainer1.Panel2Collapsed = false;
            }
            else
            {
                if (swappanels)
                    splitContainer1.Panel1Collapsed = true;
                else
                    splitContainer1.Panel2Collapsed = true;
            }
            MulticastTV.Properties.Settings.Default.WindowMode = false;
            MulticastTV.Properties.Settings.Default.FullScreen = false;
        }
        /// <summary>
        /// Shows or hides the channel table panel1. Hiding it gives focus back to the picture.
        /// Showing it sizes it, brings it to the front, hides the grid's first column and focuses
        /// the grid.
        /// </summary>
        private void showchannelTable()
        {
            System.Windows.Forms.SplitterPanel sp1;
            if (swappanels)
            {
                sp1 = splitContainer1.Panel1;
            }
            else
            {
                sp1 = splitContainer1.Panel2;
            }

            if (panel1.Visible)
            {
                panel1.Visible = false;
                pictureBox1.Focus();
            }
            else
            {
                if (!MulticastTV.Properties.Settings.Default.FullScreen)
                {
                    this.panel1.Width = 200;
                    if (MulticastTV.Properties.Settings.Default.WindowMode)
                    {
                        // The vertical position grows with the form height. For example, a height
                        // of 480 adds 20, giving y 60 in minimal mode or 80 in normal mode.
                        this.panel1.Location = new System.Drawing.Point(25, 40 + this.Height / 24);
                    }
                    else
                    {
                        this.panel1.Location = new System.Drawing.Point(25, 60 + this.Height / 24);
                    }
                    // If the table would not fit, the form is widened until it does; the height stays.
                    if (this.panel1.Width > this.Width - sp1.Width)
                        this.Size = new System.Drawing.Size(sp1.Width + this.panel1.Width + 10, this.Height);
                    // The table is 370 high unless the picture is at most 470 high. In that case
                    // the expression reduces to picture height minus 70 (minimal mode) or minus
                    // 100; a 400-high picture gives 330 or 300.
                    if (370 >= this.pictureBox1.Height - 100)
                    {
                        if (MulticastTV.Properties.Settings.Default.WindowMode)
                        {
                            this.panel1.Height = this.panel1.Height - (this.panel1.Height - this.pictureBox1.Height) - 70;
                        }
                        else
                        {
                            this.panel1.Height = this.panel1.Height - (this.panel1.Height - this.pictureBox1.Height) - 100;
                        }
                    }
                    else
                    {
                        this.panel1.Height = 370;
                    }
                    dataGridView1.Height = this.panel1.Height;
                }
                else
                {
                    // In full screen the size and position come from
                    // calculateFSTableContainerDimensions instead.
                    calculateFSTableContainerDimensions();
                }
                panel1.Visible = true;
                this.panel1.BringToFront();
                changeTableFonts();
                this.dataGridView1.Columns[0].Visible = false;
                this.dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Does nothing in full screen. Otherwise it flips TopMost (the test is true when TopMost
        /// is false) and keeps the menu check and the AllwaysOnTop setting in step with it.
        /// </summary>
        private void toggleAllwaysOnTop() {
            if(!MulticastTV.Properties.Settings.Default.FullScreen){
                if (!TopMost == true)
                {
                    TopMost = true;
                    allwaysOnTopToolStripMenuItem.CheckState = CheckState.Checked;
                    MulticastTV.Properties.Settings.Default.AllwaysOnTop = true;
                }
                else
                {
                    TopMost = false;
                    allwaysOnTopToolStripMenuItem.CheckState = CheckState.Unchecked;
                    MulticastTV.Properties.Settings.Default.AllwaysOnTop = false;
                }
            }
        }
        /// <summary>
        /// Sets TopMost, the menu check and the setting to the given value in every mode, full
        /// screen included.
        /// </summary>
        private void setAllwaysOnTop(bool set)
        {
            if (set == true)
            {
                allwaysOnTopToolStripMenuItem.CheckState = CheckState.Checked;
                MulticastTV.Properties.Settings.Default.AllwaysOnTop = true;
                TopMost = true;
            }
            else
            {
                allwaysOnTopToolStripMenuItem.CheckState = CheckState.Unchecked;
                MulticastTV.Properties.Settings.Default.AllwaysOnTop = false;
                TopMost = false;
            }
        } 
	}
}

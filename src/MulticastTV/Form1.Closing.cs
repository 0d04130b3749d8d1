/*
 * Handles the main form's shutdown, plus a few small UI helpers and the network-speed timers. On
 * close, the form first asks whether to abort any active recording. Unless the user refuses, it
 * disposes the timers, stops and disposes the players, detaches from the EPG and saves the window
 * and view settings. After the form closes, the shared StandBy.toTray flag decides the next step:
 * either the whole application exits, or only the main form goes and the program stays in the
 * system tray. Settings are also saved when the Windows session ends.
 */
namespace  MulticastTV
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net.NetworkInformation;
    using System.Resources;
    using System.Security.AccessControl;
    using System.Security.Cryptography;
    using System.Timers;
    using System.Windows.Forms;
    using System.Xml.XPath;
    using VideoLan;

    public partial class Form1 : Form
  {
        //form - events////////////////////////////////////////////////
        private void updateAllListviewViews() {
            // All four view items are cleared first, and then at most one is checked to match the
            // current view. If the view is Details, none of them ends up checked.
            this.listToolStripMenuItem.CheckState =    CheckState.Unchecked;
            this.tileToolStripMenuItem.CheckState =    CheckState.Unchecked;
            this.largeToolStripMenuItem.CheckState =   CheckState.Unchecked;
            this.smallToolStripMenuItem.CheckState =   CheckState.Unchecked;

            if (this.listView1.View == View.List)
                this.listToolStripMenuItem.CheckState = CheckState.Checked;
            if (this.listView1.View == View.Tile)
                this.tileToolStripMenuItem.CheckState = CheckState.Checked;
            if (this.listView1.View == View.LargeIcon)
                this.largeToolStripMenuItem.CheckState = CheckState.Checked;
            if (this.listView1.View == View.SmallIcon)
                this.smallToolStripMenuItem.CheckState = CheckState.Checked;
        }
        private void TimerNetMonitor_Tick(object source, ElapsedEventArgs e) {
            // Speed is the byte difference since the previous tick, in megabits and rounded to one
            // decimal. For example, 2,500,000 new bytes × 8 / 1,000,000 = 20.0.
            long newValue = MulticastAdapter.GetIPv4Statistics().BytesReceived;
            this.speed =(float)Math.Round( (newValue - this.bytesReceived) * 8 / 1000000.0f,1);
            // Kept as the baseline for the next tick's difference.
            this.bytesReceived = newValue;
        }
        private void TimerNetMonitorGui_Tick(object sender, System.EventArgs e) {
            // Shows currentSpeed with one decimal place.
            this.toolStripStatusNetSpeed.Text =currentSpeed.ToString("0.0") + " Mb/s";
        }
        private void clearTtxGui() {
            this.label2.Visible = false;
            this.label2.Text = "TTX";
            this.teletextMode=false;
            cttx = 0;
        }
        private void clearStripMenus() {
            this.toolStripStatusGeneralInfo.Text = "";
            this.toolStripStatusLabelVideoInfo.Text = "";
            this.toolStripStatusLabelAudioChannels.Text = "";
            this.toolStripStatusSubsCount.Text = "";
            this.toolStripStatusAudioCount.Text = "";
        }
        private void clearListview() {
            this.listView1.BeginUpdate();
            this.listView1.Items.Clear();
            this.listView1.EndUpdate();
        }
        private void minimizeToTrayToolStripMenuItem_Click(object sender, System.EventArgs e) {
            // Form1_FormClosed reads this flag and closes only this form instead of exiting the
            // application.
            StandBy.toTray = true;
            this.Close();
        }
        private void saveFormSettings() {
            // The channel number and node are stored only when remembering is enabled and a
            // channel is selected. Otherwise the node falls back to "@All".
            if (Properties.Settings.Default.RememberLastSelectedChan && curcd != null)
            {
                Properties.Settings.Default.LastChannelNumber = curcd.Num;
                Properties.Settings.Default.LastNode = curcd.Node;

            }
            else
                Properties.Settings.Default.LastNode = "@All";


            if (this.fullscreenToolStripMenuItem.CheckState == System.Windows.Forms.CheckState.Checked)
                Properties.Settings.Default.FullScreen = true;
            else
                Properties.Settings.Default.FullScreen = false;

            // Skipped in fullscreen, so the splitter distances stored from windowed mode are kept.
            if (!Properties.Settings.Default.FullScreen)
            { //fullscreen lock splitters location
                Properties.Settings.Default.splitter = this.splitContainer1.SplitterDistance;
                Properties.Settings.Default.splitter2 = this.splitContainer2.SplitterDistance;
            }

           Properties.Settings.Default.EPGListView= this.listView1.View;

            // A minimized window reports an off-screen location, so position and size are stored
            // only in the normal or maximized state.
            if (this.WindowState != FormWindowState.Minimized)
            {
               Properties.Settings.Default.LastPosition = this.Location;
               Properties.Settings.Default.LastSize = this.Size;
            }

            if (!Properties.Settings.Default.FullScreen)
            { //fullscreen lock panels settings
                bool panel1state;
                // swappanels decides which panel of splitContainer1 holds the tree, so the
                // matching collapsed flag is read.
                if (this.swappanels)
                    panel1state = this.splitContainer1.Panel1Collapsed;
                else
                    panel1state = this.splitContainer1.Panel2Collapsed;

                if (panel1state)
                    Properties.Settings.Default.treeviev = false;
                else
                    Properties.Settings.Default.treeviev = true;

                if (this.splitContainer2.Panel2Collapsed)
                    Properties.Settings.Default.EPGView=false;
                else
                    Properties.Settings.Default.EPGView=true;

                // The status bar counts as shown if it is visible now or if its menu item is
                // checked.
                if (this.statusStrip1.Visible)
                    Properties.Settings.Default.StatusBarView=true; //on Closing
                else
                    if (this.statusbarToolStripMenuItem.CheckState == CheckState.Checked)
                    Properties.Settings.Default.StatusBarView=true;
                else
                    Properties.Settings.Default.StatusBarView=false;
            }

            Properties.Settings.Default.LastVolume = this.volume;
            Properties.Settings.Default.LastAr = this.curar;
        }
        private void Form1_FormClosing(object sender, FormClosingEventArgs e) {
            bool stopAllPlayersVideos = true;
            // A non-null vlc_rec means a recording is running in this form.
            if (vlc_rec != null)
            {// REC is active
                // TopMost is dropped so the confirmation box is not hidden behind the form.
                this.TopMost = false;
                if (MessageBox.Show(MLmessages.RecAllowAbort + "\n" + MLmessages.RecNowInfo, "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Answering No keeps the form open, skips the player teardown and resets
                    // toTray, so a later close is not treated as a move to the tray.
                    e.Cancel = true;
                    stopAllPlayersVideos= false;
                    StandBy.toTray = false;
                }
                else
                {
                    if (this.player_rec.State == VlcMediaState.Playing)
                        this.player_rec.Stop();
                    player_rec = null;
                    vlc_rec = null;
                    // This shared count is checked again in Form1_FormClosed before the
                    // application exits.
                    Globals.RecInstanceCount--;
                }
                // TopMost is restored from the setting after the dialog.
                if (Properties.Settings.Default.AllwaysOnTop) { this.TopMost = true; }
                else { this.TopMost = false; } // sometimes vlc clear stay on top state
            }

            if (stopAllPlayersVideos)
            {
                // Timers are disposed before the players are stopped and disposed.
                killTimers();
                vlcStop();
                vlcDispose();
                if (epg != null) { epg.Finished -= this.epg_Finished; epg.Clean(); }
            }
            // Runs even when the close was cancelled, so the settings are saved either way.
            saveFormSettings();
        }
        private void Form1_FormClosed(object sender, FormClosedEventArgs e) {
            // Closing the form locks the password state again.
            PasswordEncription.Unlocked = false;
            if (Properties.Settings.Default.ScreenSaver)
                enableScreenSaver();
            if (!StandBy.toTray)
            { // make hard exit (not from sys tray menu)
                // Other recordings are still counted, so exiting would end them. Answering No
                // keeps the program in the tray, disables the first two tray menu items, clears
                // the main form reference and returns without exiting.
                if (Globals.RecInstanceCount != 0)
                {
					if (MessageBox.Show(MLmessages.RecAllowAbort , "", MessageBoxButtons.YesNo) == DialogResult.No)
					{   // i.e if clik no stay in sys tray
						StandBy.sysTrayMenu.MenuItems[0].Enabled= false;
						StandBy.sysTrayMenu.MenuItems[1].Enabled= false;
						StandBy.mainform = null; return;
					}
                }
                    // Reached after a Yes, or when no recordings remain.
                    Application.Exit();
            }
            else // i.e   exit to StandBy - close only mainform
            {
                StandBy.toTray = false;
                // StandBy no longer refers to the closed form.
                StandBy.mainform = null; // update
            }
        }
        private void killTimers() {
            // Each timer is checked for null because it may never have been created.
            if (TimerStreamInfo != null)    { TimerStreamInfo.Dispose(); }
            if (TimerSurf != null) { TimerSurf.Dispose(); }
            if (TimerEpgListview != null) { TimerEpgListview.Dispose(); }
            if (TimerNetMonitor != null) { TimerNetMonitor.Dispose(); }
            if (TimerNetMonitorGui != null) { TimerNetMonitorGui.Dispose(); }
        }
        /// <summary>
        /// Saves settings when the Windows session is ending.
        /// </summary>
        private void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)  {
            saveFormSettings();
        }

        private void exitToolStripMenuItem1_Click(object sender, System.EventArgs e) {Close(); }
        private void exitToolStripMenuItem_Click(object sender, System.EventArgs e) {Close(); }
        private void howToUpgradeLibvlcToolStripMenuItem_Click(object sender, System.EventArgs e) {
            HowToUpgrade hu=new HowToUpgrade();
            hu.ShowDialog();
        }
        private void epgZAPToolStripMenuItem_Click(object sender, System.EventArgs e) {
            toggleOsd();
        }
        /// <summary>
        /// Releases the components container when disposing, then runs the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
  }
}

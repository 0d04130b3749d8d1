/*
 * Partial Form1 code that turns mouse, keyboard and menu input on the video picture, channel tree,
 * channel table (dataGridView1) and EPG list into channel, volume, window-mode and panel changes,
 * and draws on-screen messages through OsdStart. The handlers share form state: mouseshown,
 * hiddenMousePos and TimerMouseHide hide and show the cursor; mouseleft and distanceFormMouse drag
 * the window and invert the wheel; osdshown and movedTo track the OSD; doubleClickFromTreeElapsed
 * and TimerEpgTreeview pace EPG requests from the tree. Most branches depend on
 * Properties.Settings.Default, above all FullScreen, WindowMode, MouseSetChannel and
 * MouseForVolume. The later methods apply layout, font and colour settings to the table, sidebar
 * and status strip, and start the network meter timers.
 */
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Xml.XPath;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Resources;

namespace MulticastTV
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Collects teletext page digits in ttxnumpad and echoes them in label2. When the third
        /// digit arrives, both branches run in the same call: the page is parsed and passed to
        /// setTeletext, and the buffer is emptied. For example, digits 1, 0, 0 give
        /// setTeletext(100).
        /// </summary>
        public void ttxNuminput(int number)
        {
            if (ttxnumpad.Length < 3)
            {
                ttxnumpad.Append(number.ToString());
                label2.Text = ttxnumpad.ToString();
            }
            if (ttxnumpad.Length == 3)
            {
                setTeletext(int.Parse(ttxnumpad.ToString()));
                ttxnumpad.Length = 0;
            }
        }


        private void table_PIP()
        {
            // Thin wrapper so the table's PIP key shares the toggle used elsewhere.
            toggleSinglePIPfromTable();
        }

        private void toggleTree()
        {
            // The tree lives in Panel1 when swappanels is set and in Panel2 otherwise, so the same
            // panel is collapsed or restored. The menu check state is the only record of whether
            // the tree is shown.
            if (treeToolStripMenuItem.CheckState == CheckState.Checked)
            {
                if (swappanels)
                {
                    splitContainer1.Panel1Collapsed = true;
                }
                else
                {
                    splitContainer1.Panel2Collapsed = true;
                }
                treeToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
            else
            {
                if (swappanels)
                {
                    splitContainer1.Panel1Collapsed = false;
                }
                else
                {
                    splitContainer1.Panel2Collapsed = false;
                }
                treeToolStripMenuItem.CheckState = CheckState.Checked;
            }
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            //form move
            if (Properties.Settings.Default.WindowMode && mouseleft) Location = new Point(
                                    Cursor.Position.X - distanceFormMouse.X, Cursor.Position.Y - distanceFormMouse.Y);

            //mousepointer dispaly patch:
            //unfortunately Form.Cursor.Show/Hide is much more as a hide/show toggle
            if (!mouseshown)
            {
                // The cursor is only shown again after it moves more than 2 pixels from where
                // TimerMouseHide hid it, so small jitter does not reveal it. Restarting the timer
                // starts a fresh hide countdown.
                if (Math.Abs(hiddenMousePos.X - Cursor.Position.X) > 2 || Math.Abs(hiddenMousePos.Y - Cursor.Position.Y) > 2)
                {
                    Cursor.Show();
                    mouseshown = true;
                    TimerMouseHide.Stop();
                    TimerMouseHide.Start();
                }
            }

            Point curpos = Cursor.Position;
            // In full screen, touching the left screen edge (X == 0) within the vertical span of
            // the hidden channel table panel1 opens the table.
            if (!panel1.Visible)
                if (Properties.Settings.Default.FullScreen)
                    if (curpos.X == 0)
                        if ((curpos.Y > (panel1.Location.Y)) && (curpos.Y < (panel1.Location.Y + panel1.Height)))
                            showchannelTable();

            if (Properties.Settings.Default.FullScreen)
            {
                // In full screen, touching the bottom row of the form (Height - 1) opens the EPG
                // popup, but only if the EPG plugin exists and panel4 is not already showing.
                if ((curpos.Y == (Height - 1)) && (epg != null) && (!panel4.Visible))
                {
                    showEpgOsd();
                }
            }
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
            // Focus moves to the picture so wheel and key input reach it, unless the user is
            // working in the table or the daily EPG window is open.
            if ((!dataGridView1.Focused) && (!daily.Visible))
                pictureBox1.Focus();
        }

        private void pictureBox1_MouseWheel(object sender, MouseEventArgs e)
        {
            // The 16 threshold on Delta ignores tiny wheel movements. With no left button held,
            // the wheel changes channel unless MouseForVolume is set, in which case it changes
            // volume. Holding the left button swaps the two roles. MouseSwap reverses the channel
            // direction. For example, Delta 120 with no button held and both settings off calls
            // chUpDown("Up").
            if (!mouseleft)//inverted
            {
                if (!Properties.Settings.Default.MouseForVolume)
                {
                    if (e.Delta > 16)
                    {
                        if (!Properties.Settings.Default.MouseSwap)
                            chUpDown("Up");
                        else chUpDown("Down");
                    }
                    if (e.Delta < -16)
                    {
                        if (!Properties.Settings.Default.MouseSwap)
                            chUpDown("Down");
                        else chUpDown("Up");
                    }

                }
                else
                {
                    if (e.Delta > 16) volumeUp();
                    if (e.Delta < -16) volumeDown();
                }
            }

            else//normal
            {
                //volume and channel change together:
                if (!Properties.Settings.Default.MouseForVolume)
                {
                    {
                        if (e.Delta > 16) volumeUp();
                        if (e.Delta < -16) volumeDown();
                    }
                }

                //volume and channel change separately:
                else
                {
                    //reverse mouse control toggle
                    if (e.Delta > 16)
                    {
                        if (!Properties.Settings.Default.MouseSwap)
                            chUpDown("Up");
                        else chUpDown("Down");
                    }
                    if (e.Delta < -16)
                    {
                        if (!Properties.Settings.Default.MouseSwap)
                            chUpDown("Down");
                        else chUpDown("Up");
                    }
                }
            }
        }

        //form move on left mouse button pressed for window mode
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            // Any click brings back a hidden cursor and restarts the hide countdown. Without this,
            // mouseshown and the actual cursor state would disagree.
            if (!mouseshown)
            {
                Cursor.Show();
                mouseshown = true;
                TimerMouseHide.Stop();
                TimerMouseHide.Start();
            }
            // A left double click toggles full screen and skips the drag setup. Any other press
            // stores the drag offset and focuses the picture.
            if ((e.Button == MouseButtons.Left) && (e.Clicks == 2))
                setFullScreenMode();
            else
            {
                distanceFormMouse = new Point(Cursor.Position.X - Location.X,
                                      Cursor.Position.Y - Location.Y);
                pictureBox1.Focus();
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    // mouseleft starts both the window drag in MouseMove and the inverted wheel
                    // mode. Pressing the button also closes the channel table.
                    mouseleft = true;
                    if (panel1.Visible)
                    {
                        panel1.Visible = false;
                    }
                }
                if (e.Button == System.Windows.Forms.MouseButtons.Middle)
                {
                    // The middle button jumps to the previous channel.
                    prevChan();
                }
            }
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends the drag and returns the wheel to its normal
                // mapping.
                mouseleft = false;
            }
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Level 0 nodes are categories and have no ChannelData in Tag, so clicks on them are
            // ignored. A right click selects the node so the context menu acts on that channel.
            if (e.Node.Level == 0) return;//0 = category
            //select node layering
            if (e.Button == MouseButtons.Right) treeView1.SelectedNode = e.Node;
            //epg call
            if ((e.Button == MouseButtons.Left) && (Properties.Settings.Default.MouseSetChannel == 2) && (Properties.Settings.Default.EnableEpgplugin))
            {

                // In MouseSetChannel mode 2, a double click tunes the channel and a single left
                // click only asks the EPG plugin for that channel's schedule, shown in the main
                // list view.
                ChannelData cd = (ChannelData)e.Node.Tag;
                string cname = cd.Name;
                string cip = cd.Ip;
                bool cl = cd.Locked;

                // The list view is cleared only when TimerEpgTreeview has fired since the last
                // request. A double click therefore does not clear a list its first click just
                // requested. A locked channel clears the list but requests nothing.
                if (doubleClickFromTreeElapsed)
                {
                    clearListview();
                }

                if ((!cl) && (epg != null))
                {
                    epg.start(cname, new epgResult(cip, cname, "main_listview"));
                    TimerEpgTreeview.Stop();
                    TimerEpgTreeview.Start();
                    doubleClickFromTreeElapsed = false;
                }
            }

            // In MouseSetChannel mode 1, a single left click tunes the channel directly.
            if ((Properties.Settings.Default.MouseSetChannel == 1) && (e.Button == System.Windows.Forms.MouseButtons.Left))
            {
                ChannelData cd = (ChannelData)e.Node.Tag;
                setChannel(cd, "TREEVIEW");
            }

        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Level != 0)//0 = category
            {
                // Double click tunes only in mode 2. In mode 1 the single-click handler has
                // already done it.
                if (Properties.Settings.Default.MouseSetChannel == 2)
                {
                    ChannelData cd = (ChannelData)e.Node.Tag;
                    setChannel(cd, "TREEVIEW");
                }
            }
        }

        private void treeView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (treeView1.SelectedNode.Level != 0)//0 = category
            {
                // Return tunes the selected channel. Backspace returns focus to the search box.
                if (e.KeyData == Keys.Return) setChannel((ChannelData)treeView1.SelectedNode.Tag, "TREEVIEW");
                else if (e.KeyData == Keys.Back)
                {
                    textBox1.Focus();
                }
            }
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Return, Up or Down in the search box moves into the tree by selecting the first
            // child of the second root node. The key is marked handled so the text box does
            // nothing more with it.
            if (e.KeyData == Keys.Return || e.KeyData == Keys.Up || e.KeyData == Keys.Down)
            {
                TreeNode tNode = treeView1.Nodes[1];
                if (tNode.Nodes.Count > 0)
                {
                    treeView1.SelectedNode = tNode.Nodes[0];
                    treeView1.Select();
                }

                e.Handled = true;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The tree is filtered again on every text change.
            filterTreeView();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the channel table and gives focus back to the picture.
            if (e.KeyData == Keys.Escape)
            {
                panel1.Visible = false;
                pictureBox1.Focus();
            }

            if ((e.KeyData == Keys.Enter) && (panel1.Visible))
            {
                table_ENTER("DATAGRID");
                e.Handled = true;
            }

            // Left and right go to table_LEFT and table_RIGHT. Up and down go to the table's own
            // row logic and are marked handled so the grid does not also move its selection.
            if (e.KeyData == Keys.Right) table_RIGHT();
            if (e.KeyData == Keys.Left) table_LEFT();
            if (e.KeyData == Keys.Down)
            {
                table_DOWN();
                e.Handled = true;//preventing table movement up/down
            }
            if (e.KeyData == Keys.Up)
            {
                table_UP();
                e.Handled = true;
            }
            // Mono's grid still moves the row after this handler, whatever e.Handled says, so the
            // row chosen here is put back once it has.
            if (e.Handled && dataGridView1.CurrentCell != null)
                BeginInvoke(new Action<int>(tableSelectRow), dataGridView1.CurrentCell.RowIndex);

            // The PIP and table keys come from settings and are tested after the arrows, so a key
            // configured as both triggers both actions. The table key here only closes the table.
            if (e.KeyData == Properties.Settings.Default.KeyPip) table_PIP();
            if (e.KeyData == Properties.Settings.Default.KeyTable)
            {
                if (panel1.Visible)
                {
                    panel1.Visible = false;
                    pictureBox1.Focus();
                }
            }
        }

        //right click on channel table shows context menu.
		private void dataGridView1_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
			// Only right clicks on data rows count; RowIndex -1 is the header. Column 1 of that
			// row becomes the current cell so the context menu acts on that row.
			if ((e.Button == MouseButtons.Right) && (e.RowIndex >= 0))
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[1];
				contextMenuStrip3.Show(Cursor.Position);
			}
        }

        private void dataGridView1_MouseWheel(object sender, MouseEventArgs e)
        {
            // Over the header of column 2 the wheel pages the table left (wheel up) or right
            // (wheel down). Anywhere else it scrolls three rows per event.
            DataGridView.HitTestInfo hittest = dataGridView1.HitTest(e.X, e.Y);

            if ((hittest.RowIndex == -1) && (hittest.ColumnIndex == 2))
            {
                if (e.Delta > 16) table_LEFT();
                if (e.Delta < -16) table_RIGHT();
            }
            else
            {
                int rowscount = dataGridView1.Rows.Count;
                if (rowscount > 0)
                {
                    // The first displayed row is clamped to 0..rowscount-1. For example, at row 1
                    // a wheel-up gives Max(-2, 0) = 0.
                    if (e.Delta > 16)
                        dataGridView1.FirstDisplayedScrollingRowIndex =
                            Math.Max((dataGridView1.FirstDisplayedScrollingRowIndex - 3), 0);
                    if (e.Delta < -16)
                        dataGridView1.FirstDisplayedScrollingRowIndex =
                            Math.Min((dataGridView1.FirstDisplayedScrollingRowIndex + 3), rowscount - 1);
                }
            }
        }

        private void statusbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The setting is flipped along with the strip and menu check, so the state persists as
            // far as the settings are saved.
            if (Properties.Settings.Default.StatusBarView == true)
            {
                statusStrip1.Hide();
                statusbarToolStripMenuItem.CheckState = CheckState.Unchecked;
                Properties.Settings.Default.StatusBarView = false;
            }
            else
            {
                statusStrip1.Show();
                statusbarToolStripMenuItem.CheckState = CheckState.Checked;
                Properties.Settings.Default.StatusBarView = true;
            }
        }

        //kontektualna meni.
        private void fullScreenToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setFullScreenMode();
        }

        private void fullscreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setFullScreenMode();
        }

        private void windowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both window menu items call setWindowMode with false.
            setWindowMode(false);
        }

        private void window1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setWindowMode(false);
        }

        private void showChannelWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showchannelTable();
        }

        private void allwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleAllwaysOnTop();
        }

        private void channelTableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showchannelTable();
        }



        private void TimerMouseHide_Tick(object sender, EventArgs e)
        {
            // The cursor is hidden only in full screen while neither the channel table nor the
            // daily EPG is open. Otherwise the timer keeps running and tries again on the next
            // tick.
            if (Properties.Settings.Default.FullScreen && mouseshown)
            {
                if (!panel1.Visible)
                    if (!daily.Visible)
                    {
                        // The hide position is stored so MouseMove can measure the 2-pixel
                        // threshold. mouseshown keeps Cursor.Show and Cursor.Hide calls paired.
                        if (mouseshown) hiddenMousePos = Cursor.Position; //at first time saving mouse pos for mouse hide patch 
                        TimerMouseHide.Stop();
                        Cursor.Hide();
                        mouseshown = false;
                    }
            }
        }

        private void tableToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showchannelTable();
        }

        private void treeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleTree();
        }

        private void treeView1_MouseEnter(object sender, EventArgs e)
        {
            // The three MouseEnter handlers give focus to the control under the pointer, so the
            // wheel scrolls that control.
            treeView1.Focus();
        }

        private void listView1_MouseEnter(object sender, EventArgs e)
        {
            listView1.Focus();
        }

        private void dataGridView1_MouseEnter(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }

        private void contextMenuStrip1_MouseEnter(object sender, EventArgs e)
        {
            // The hide countdown pauses while the pointer is over the context menu and resumes
            // when it leaves.
            TimerMouseHide.Stop();
        }

        private void contextMenuStrip1_MouseLeave(object sender, EventArgs e)
        {
            TimerMouseHide.Start();
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opened modally; the form waits until the About box closes.
            AboutBox1 ABOUT = new AboutBox1(this);
            ABOUT.ShowDialog();
        }

        private void helpToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The help file is chosen by the language setting and looked up in the folder held in
            // path.
            if (Properties.Settings.Default.language == "Slovenian")
                Help.ShowHelp(this, path + "\\multicasttv_slo.chm");
            else
                Help.ShowHelp(this, path + "\\multicasttv.chm");
        }

        private void listToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each of these four view items sets listView1's view and then calls
            // updateAllListviewViews.
            listView1.View = View.List;
            updateAllListviewViews();
        }

        private void tileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.View = View.Tile;
            updateAllListviewViews();
        }

        private void largeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.View = View.LargeIcon;
            updateAllListviewViews();
        }

        private void smallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.View = View.SmallIcon;
            updateAllListviewViews();
        }

        /// <summary>
        /// Opens a folder or link with its usual program: under Mono Process.Start of one throws,
        /// so on Unix it goes to xdg-open.
        /// </summary>
        private static void openExternally(string target)
        {
            // The target is wrapped in quotes so a path with spaces reaches xdg-open as one
            // argument.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + target + "\"");
            else
                Process.Start(target);
        }

        private void openRecordingDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openExternally(Properties.Settings.Default.RecFolder);
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                // Each list item's Tag is an object array whose element 1 holds the link to open.
                // Failures to open are silently ignored.
                case MouseButtons.Left:
                    {
                        ListView li = (ListView)sender;
                        string uri = (string)((object[])li.SelectedItems[0].Tag)[1];
                        try
                        { openExternally(uri); }
                        catch { }
                    }
                    break;
            }
        }

        private void openInExternalBrowserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the double click, but from the context menu. The try also swallows the error
            // when no item is selected.
            try
            {
                string uri = (string)((object[])listView1.SelectedItems[0].Tag)[1];
                openExternally(uri);
            }
            catch { }
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            //panel1 Width adjust for window fix
            if (panel1.Visible)
                if (panel1.Width > this.Width)
                {//hide osd bug
                    // When the open channel table is wider than the form, a minimized form hides
                    // the table. Otherwise the form is widened to the table width plus 10 pixels.
                    if (WindowState == FormWindowState.Minimized)
                        panel1.Visible = false;
                    else Size = new Size(panel1.Width + 10, Height);
                }
        }

        private void Form1_Move(object sender, EventArgs e)
        {
            // The OSD is drawn at a fixed position, so it is hidden whenever the form moves rather
            // than being left behind. Mono also raises Move right after Load, where nothing moved.
            if (osdshown && Location != movedTo)
            {
                OsdHideWindow();
                osdshown = false;
            }
            // Stores the last location so the next Move can tell a real move from a repeated one.
            movedTo = Location;
        }

        public void enableEpg()
        {
            // The EPG object is created once, and only when a plugin is configured. The null check
            // also keeps epg_Finished from being subscribed twice.
            if (epg == null && Properties.Settings.Default.EPGPlugin != "")
            {
                epg = new Epg();
                epg.Finished += new Epg.EpgFinishedHandler(epg_Finished);
            }
        }
        
        //OSD toggle
        public void toggleOsd()
        {

			// Needs curcd set. Shows the channel name OSD, then the full-screen EPG popup for the
			// same channel.
			chanOSD(curcd.Name);
            showEpgPopup(true);
        }
        //OSD epg only toggler for FS

        public void showEpgOsd()
        {
            // Same guards as the edge checks in the mouse handlers, so a repeated trigger does
            // nothing while panel4 is showing.
            if ((epg != null) && (Properties.Settings.Default.FullScreen) && (!panel4.Visible))
                showEpgPopup(true);
        }

        //popup display
        public void showEpgPopup(bool show)
        {
            // Shows the popup only in full screen while fsodshown is false, then requests EPG data
            // tagged "main" for the current channel. Every other case, including show=true in
            // window mode, hides the popup.
            if (show && Properties.Settings.Default.FullScreen && (!fsodshown))
            {
                PopUpShowWindow();

                if (Properties.Settings.Default.EnableEpgplugin && (epg != null))
                    epg.start(curcd.Name, new epgResult(curcd.Ip, curcd.Name, "main"));
            }
            else PopUpHide();
        }

        private void showDailyEpg()
        {
            // Toggles the daily EPG. In full screen it is laid exactly over the form with the same
            // size and position. In window mode, or when already open, it is hidden.
            if ((!daily.Visible) && (Properties.Settings.Default.FullScreen))
            {
                daily.StartPosition = FormStartPosition.Manual;
                daily.Size = Size;
                daily.Location = Location;
                daily.Show();
            }
            else daily.Visible = false;
        }

        //numpad channel input osd
        private void chanOSDinput()
        {
            // Drawing is skipped while the form is hidden.
            if (!Visible) return;

            cPictSet = 0;

            int ovMessagetop = 80;

            if (Properties.Settings.Default.OSDshow)
            {
                osdshown = true;
                // The font scales with form height and is never below 8. For example, height 720
                // and factor 1 give 720 / 24 = 30, larger than the /32 sizes the other OSD
                // messages use.
                int fontsize = (int)Math.Max(8, Height * Properties.Settings.Default.OsdSizeFactor / 24);
                OsdStart(numpadstr.ToString(), "left",
                    new Font("Verdana", fontsize, FontStyle.Bold | FontStyle.Italic),
                    Properties.Settings.Default.OSDcolor, fontsize, ovMessagetop,
                    Properties.Settings.Default.OSDTImeout, Properties.Settings.Default.OSDXposition, Properties.Settings.Default.OSDYposition);
            }
        }

        //osd draw
        //messages
        private void notifyOSD(string message)
        {
            if (!Visible) return;
            cPictSet = 0;

            int ovMessagetop = 90;
            // Messages go to the OSD only while the status strip is hidden.
            if ((!statusStrip1.Visible)
                    && (Properties.Settings.Default.OSDshow))
            {
                int timeout = Properties.Settings.Default.OSDTImeout;
                //disable OSD fade on playback Pause
                if (message == MLmessages.Pause) timeout = Int32.MaxValue;

                osdshown = true;
                // Height 720 and factor 1 give 720 / 32 = 22 (rounded down by the int cast).
                int fontsize = (int)Math.Max(8, Height * Properties.Settings.Default.OsdSizeFactor / 32);
                // The message is drawn only in window or full-screen mode.
                if (Properties.Settings.Default.WindowMode || Properties.Settings.Default.FullScreen)
                    OsdStart(message, "left",
                        new Font("Verdana", fontsize, FontStyle.Bold | FontStyle.Italic),
                        Properties.Settings.Default.OSDcolor, fontsize, ovMessagetop,
                        timeout, Properties.Settings.Default.OSDXposition, Properties.Settings.Default.OSDYposition);
            }
        }

        //osd draw 
        //selection
        private void selectionOSD(string text)
        {
            if (!Visible) return;

            int ovMessagetop = 90;
            if (Properties.Settings.Default.OSDshow)
            {
                // Unlike the other OSD helpers, this one passes a timeout of 0 and leaves cPictSet
                // unchanged.
                int timeout = 0;
                osdshown = true;
                int fontsize = (int)Math.Max(8, Height * Properties.Settings.Default.OsdSizeFactor / 32);
                OsdStart(text, "left", new Font("Verdana", fontsize, FontStyle.Bold | FontStyle.Italic),
                    Properties.Settings.Default.OSDcolor, fontsize, ovMessagetop,
                    timeout, Properties.Settings.Default.OSDXposition, Properties.Settings.Default.OSDYposition);
            }
        }

        //osd draw 
        //channel name
        private void chanOSD(string cname)
        {
            if (!Visible) return;

            cPictSet = 0;

            int ovMessagetop = 90;
            if (Properties.Settings.Default.OSDshow)
            {
                // The previous OSD window is closed first, so a new channel name replaces whatever
                // was showing.
                OsdHideWindow();
                osdshown = true;
                int fontsize = (int)Math.Max(8, Height * Properties.Settings.Default.OsdSizeFactor / 32);
                OsdStart(cname, "left", new Font("Verdana", fontsize, FontStyle.Bold | FontStyle.Italic),
                    Properties.Settings.Default.OSDcolor, fontsize, ovMessagetop,
                    Properties.Settings.Default.OSDTImeout, Properties.Settings.Default.OSDXposition, Properties.Settings.Default.OSDYposition);
            }
        }

        //osd draw
        //volume
        private void volOSD(string line)
        {
            if (!Visible) return;

            cPictSet = 0;
            int ovMessagetop = 90;
            if (Properties.Settings.Default.OSDshow)
            {
                osdshown = true;
                int fontsize = (int)Math.Max(8, Height * Properties.Settings.Default.OsdSizeFactor / 32);

                // Volume text is right-aligned and bold without italics, which sets it apart from
                // the left-aligned messages.
                OsdStart(line, "right", new Font("Verdana", fontsize, FontStyle.Bold),
                    Properties.Settings.Default.OSDcolor, fontsize, ovMessagetop,
                    Properties.Settings.Default.OSDTImeout,Properties.Settings.Default.OSDXposition, Properties.Settings.Default.OSDYposition);
            }
        }

        //----------------
        private void panel3_MouseMove(object sender, MouseEventArgs e)
        {
            if (Properties.Settings.Default.FullScreen)
            {
                // The bottom pixel row of panel3 triggers the EPG popup, like the form's bottom
                // edge.
                if ((e.Y == (panel3.Height - 1)) && (epg != null) && (!panel4.Visible))
                {
                    showEpgOsd();
                }
            }
        }

        //for epg popup
        private void splitContainer1_Panel1_MouseMove(object sender, MouseEventArgs e)
        {
            // Only the split panel that does not hold the tree reacts, since toggleTree puts the
            // tree in Panel2 unless swappanels is set. Its bottom pixel row triggers the EPG
            // popup.
            if (swappanels) return;

            if (Properties.Settings.Default.FullScreen)
            {
                if ((e.Y == (splitContainer1.Panel1.Height - 1)) && (epg != null) && (!panel4.Visible))
                {
                    showEpgOsd();
                }
            }
        }

        //for epg popup..
        private void splitContainer1_Panel2_MouseMove(object sender, MouseEventArgs e)
        {
            // Mirror of the Panel1 handler for the swapped layout, where Panel2 is the non-tree
            // panel.
            if (!swappanels) return;

            if (Properties.Settings.Default.FullScreen)
            {
                if ((e.Y == (splitContainer1.Panel2.Height - 1)) && (epg != null) && (!panel4.Visible))
                {
                    showEpgOsd();
                }
            }
        }

        //patch for showing EPG on listview

        private void TimerEpgListview_Tick(object sender, EventArgs e)
        {
            // Each tick re-highlights the current EPG item in the list view.
            highlightCurrentEpgItem(true, false);
        }

        //stop TimerEpg when the doubleClick event for treeview has elapsed;
        private void TimerEpgTreeview_Tick(object sender, EventArgs e)
        {
            // Works as a one-shot timer. Once it fires, the next single click on a tree node
            // clears the EPG list before loading new data.
            TimerEpgTreeview.Stop();
            doubleClickFromTreeElapsed = true;
        }

        private void ePGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The EPG list area, splitContainer2's Panel2, is collapsed or restored together with
            // the menu check.
            if (ePGToolStripMenuItem.CheckState == CheckState.Checked)
            {
                ePGToolStripMenuItem.CheckState = CheckState.Unchecked;
                splitContainer2.Panel2Collapsed = true;
            }
            else
            {
                ePGToolStripMenuItem.CheckState = CheckState.Checked;
                splitContainer2.Panel2Collapsed = false;
            }

        }

        private void dailyEpgToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // showDailyEpg opens only in full screen, so the form switches there first.
            if (!Properties.Settings.Default.FullScreen)
                setFullScreenMode();
            showDailyEpg();
        }
        //-----
        private void calculateFSTableContainerDimensions()
        {
            // The table is positioned from settings, pushed down by the OSD offset plus a
            // height-based margin. For example, height 720 adds 720 / 32 = 22 pixels.
            panel1.Location = new Point(Properties.Settings.Default.TableXpos,
                Properties.Settings.Default.TableYpos + Properties.Settings.Default.OSDYposition + (Height / 32));
            panel1.Width = Properties.Settings.Default.TableWidth;
            panel1.Height = Properties.Settings.Default.TableHeight;
            dataGridView1.Height = panel1.Height;
        }

        private void changeTableFonts()
        {
            if (Properties.Settings.Default.FullScreen)
            {
                // The font is replaced only when it differs from the setting, which avoids
                // needless regrid work.
                if (!dataGridView1.DefaultCellStyle.Font.Equals(Properties.Settings.Default.TableFontFS))
                    dataGridView1.DefaultCellStyle.Font =
                        new Font(Properties.Settings.Default.TableFontFS, Properties.Settings.Default.TableFontFS.Style);
            }
            else
            {
                //normal font
                if (!dataGridView1.DefaultCellStyle.Font.Equals(Properties.Settings.Default.TableFontNORM))
                    dataGridView1.DefaultCellStyle.Font =
                        new Font(Properties.Settings.Default.TableFontNORM, Properties.Settings.Default.TableFontNORM.Style);
            }
            // Rows are resized to the new font before the grid height is recomputed from row
            // heights.
            dataGridView1.AutoResizeRows();
            preventPartialRows();
        }

        private void preventPartialRows()
        {
            //Resize the height of the DataGridView so that the entire vis. rows are visible

            int visible = dataGridView1.DisplayedRowCount(false);
            // The grid is shrunk to the header plus the whole rows shown, using the first row's
            // height for all of them. For example, a 25-pixel header and 10 rows of 20 give 225 +
            // 3 = 228. With no rows, only the width is set.
            if (dataGridView1.Rows.Count > 0)
            {
                int rHeight = dataGridView1.Rows[0].Height;

                int newHeight = dataGridView1.ColumnHeadersHeight + (visible * rHeight);
                dataGridView1.Height = newHeight + 3;
            }
            dataGridView1.Width = panel1.Width;
        }

        //table colors
        private void dgwColors()
        {
            // The grid lines use the background colour, so they blend in.
            dataGridView1.RowsDefaultCellStyle.BackColor = Properties.Settings.Default.TableBackColor_v2;
            panel1.BackColor = Properties.Settings.Default.TableBackColor_v2;

            dataGridView1.RowsDefaultCellStyle.ForeColor = Properties.Settings.Default.TableTextColor;
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Properties.Settings.Default.TableBackColor_v2;
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Properties.Settings.Default.TableTextColor;
            dataGridView1.GridColor = Properties.Settings.Default.TableBackColor_v2;
            dataGridView1.BackgroundColor = Properties.Settings.Default.TableBackColor_v2;
        }

        //EPG and Tree colors

        public void sidebarcolors()
        {
            // Tree, search box and split panel 1 share the sidebar colours. The EPG panel and list
            // view use the EPG colours and font.
            treeView1.BackColor = Properties.Settings.Default.SideBarBackColor;
            treeView1.ForeColor = Properties.Settings.Default.SidebarFontColor;
            treeView1.Font = Properties.Settings.Default.SidebarFont;
            textBox1.BackColor = Properties.Settings.Default.SideBarBackColor;
            textBox1.ForeColor = Properties.Settings.Default.SidebarFontColor;

            splitContainer2.Panel1.BackColor = Properties.Settings.Default.SideBarBackColor;
            splitContainer2.Panel1.ForeColor = Properties.Settings.Default.SidebarFontColor;
            splitContainer2.Panel2.BackColor = Properties.Settings.Default.EPGBackColor;


            listView1.BackColor = Properties.Settings.Default.EPGBackColor;
            listView1.Font = Properties.Settings.Default.EPGFont;
            listView1.ForeColor = Properties.Settings.Default.EPGTextColor;
        }

        //<summary>
        //Sets the statusstrip labels borders,size
        //</summary>
        public void statustripInfo()
        {
            if (!Properties.Settings.Default.ShowStatusStripDetails)
            {
                // With details off, all labels lose their borders and the detail texts are
                // blanked. Only the channel name label stays auto-sized.
                toolStripStatusLabelName.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusLabelName.AutoSize = true;
                toolStripStatusNetSpeed.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusNetSpeed.Text = "";
                toolStripStatusLabelVideoInfo.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusLabelVideoInfo.Text = "";
                toolStripStatusLabelAudioChannels.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusLabelAudioChannels.Text = "";
                toolStripStatusAudioCount.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusAudioCount.Text = "";
                toolStripStatusSubsCount.BorderSides = ToolStripStatusLabelBorderSides.None;
                toolStripStatusSubsCount.Text = "";
            }
            else
            {
                // With details on, each label gets a right border as a separator, and the name
                // label gets a fixed width of 200.
                toolStripStatusLabelName.BorderSides = ToolStripStatusLabelBorderSides.Right;
                toolStripStatusLabelName.AutoSize = false;
                toolStripStatusLabelName.Size = new Size(200, toolStripStatusLabelName.Size.Height);
                toolStripStatusNetSpeed.BorderSides = ToolStripStatusLabelBorderSides.Right;
                toolStripStatusLabelVideoInfo.BorderSides = ToolStripStatusLabelBorderSides.Right;
                toolStripStatusLabelAudioChannels.BorderSides = ToolStripStatusLabelBorderSides.Right;
                toolStripStatusAudioCount.BorderSides = ToolStripStatusLabelBorderSides.Right;
                toolStripStatusSubsCount.BorderSides = ToolStripStatusLabelBorderSides.Right;
            }
        }

        private void initNetmeterTimer()
        {
            // The old timer is disposed and the designer's GUI timer stopped first, so repeated
            // calls do not stack several one-second handlers.
            if (TimerNetMonitor != null) TimerNetMonitor.Dispose();
            if (TimerNetMonitorGui != null) TimerNetMonitorGui.Stop();
            if (Properties.Settings.Default.ShowStatusStripDetails)
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so
                // TimerNetMonitor_Tick runs off the UI thread alongside the designer's GUI timer.
                TimerNetMonitor = new System.Timers.Timer(1000);
                TimerNetMonitor.Elapsed += new ElapsedEventHandler(TimerNetMonitor_Tick);
                TimerNetMonitor.Start();
                TimerNetMonitorGui.Start();
                // Shown from the start: the text sets the status strip's height before the divider is placed.
                TimerNetMonitorGui_Tick(this, EventArgs.Empty);
            }
        }

        private void getInterfaceStatistics()
        {
            //multicast interface (legacy now)
            int index = -1;
            // Reads the interface index from Globals.interfaceindex and looks up that adapter.
            int.TryParse(Globals.interfaceindex, out index);
            if (index != -1)
            {
                Interfaces interfaces = new Interfaces();
                MulticastAdapter = interfaces.getAdapter(index);
                if (MulticastAdapter != null)
                {
                    // The adapter's current IPv4 received byte count is stored in bytesReceived
                    // before the meter timers start.
                    bytesReceived = MulticastAdapter.GetIPv4Statistics().BytesReceived;
                    initNetmeterTimer();
                }
            }
        }

        //lock password check
        private bool passwordAlert()
        {
            // The cursor is forced visible because the password dialog may appear in full screen.
            if (!mouseshown)
            {
                Cursor.Show();
                mouseshown = true;
                TimerMouseHide.Stop();
                TimerMouseHide.Start();
            }

            bool success = false;
            // No password, or an earlier successful entry, passes immediately without a dialog.
            if ((PasswordEncription.Password == "") || (PasswordEncription.Unlocked))
            {
                success = true;
                return success;
            }

            // The dialog is centred on the panel that does not hold the tree. The point is that
            // panel's centre minus 90 and 52 pixels, converted to screen coordinates.
            SplitterPanel panel = swappanels ? splitContainer1.Panel2 : splitContainer1.Panel1;

            Point pwdpoint = new Point(0, 0);
            pwdpoint.X = (panel.Width / 2) - 90;
            pwdpoint.Y = (panel.Height / 2) - 52;
            pwdpoint = panel.PointToScreen(pwdpoint);
            Check check = new Check(false);
            Password PWD = new Password(check, pwdpoint);
            if (!PasswordEncription.Unlocked)
            { PWD.ShowDialog(); }
            // A correct entry sets Unlocked, so later calls in this session skip the dialog.
            if (check.correct) { success = true; PasswordEncription.Unlocked = true; }
            return success;
        }

    }
}

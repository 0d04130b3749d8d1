/*
 * Handles the picture side of the main form. It builds the group and audio-language lists from the
 * channel views, fills the audio-track and subtitle menus and keeps their check marks in step, and
 * opens channels in extra windows or in one reusable picture-in-picture window. It also steps the
 * volume, aspect ratio, crop mask, zoom and vertical offset. Most picture controls exist both as
 * menu click handlers and as cycling methods, and both paths call the same setters: setAr,
 * setMask, or zoomGuiUpdate with vlcSetZoom. The fields car, cmask, czoom and cPictSet hold the
 * position in each cycle, and maskGuiUpdate and zoomGuiUpdate write them back from a chosen ratio.
 * pictureDimensions does the layout for pictureBox1 and the panel2/panel3 crop bars inside
 * whichever split panel hosts the video.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using MulticastTV.Properties;

namespace MulticastTV
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Rebuilds NodeList from column 3 of every row in dvcgrp, where a row may list several
        /// groups separated by commas. For example, the rows "Sport,News" and "News" add Sport and
        /// News once each. Pieces are not trimmed, so " News" and "News" count as two different
        /// groups.
        /// </summary>
        private void getUniqueGroupsList()
        {
            // The list is cleared first, so repeated calls never pile up stale groups.
            NodeList.Clear();
            // The two fixed entries are added before the data, so a group with the same name is
            // never added twice.
            NodeList.Add("@Fav");
            NodeList.Add("@All");
            string[] grps;
            foreach (DataRowView grpRow in dvcgrp)
            {
                grps = grpRow[3].ToString().Split(',');
                foreach(string g in grps)
                {
                    // Empty pieces, such as those from a trailing comma or an empty cell, are
                    // skipped.
                    if ((!NodeList.Contains(g)) && (g != "")) NodeList.Add(g);
                }
            }
            // The sort includes the "@Fav" and "@All" entries, so their place in the list follows
            // the default string order rather than staying at the front.
            NodeList.Sort();
        }
        /// <summary>
        /// Collects one language per row of dvcaudio: only the text before the first comma in
        /// column 4. For example, "eng,ger" contributes "eng". The list keeps first-seen order and
        /// is not sorted.
        /// </summary>
        private void getUniqueAudioList()
        {
            AudioList.Clear();
            string lang;
            foreach (DataRowView alang in dvcaudio)
            {
                lang = alang[4].ToString().Split(",".ToCharArray())[0];
                if((lang!="") && (!AudioList.Contains(lang)))AudioList.Add(lang);
            }
        }

        /// <summary>
        /// Returns the text before the first comma, or the whole string if it has no comma. An
        /// empty string gives an empty string.
        /// </summary>
        private string extractFirstGroup(string grp)
        {
            string[] grps = grp.Split(',');
            return grps[0];
        }

        /// <summary>
        /// Each timer tick steps one channel up, which gives the automatic channel surfing.
        /// </summary>
        private void TimerSurf_Tick(object sender, EventArgs e)
        {
            chUpDown("Up");
        }

        /// <summary>
        /// Reads the item's check state as it stands when the handler runs. Checked starts
        /// recording the current channel (flag 1) and Unchecked stops it (flag 0). The
        /// indeterminate state matches neither test and does nothing.
        /// </summary>
        private void recordNowF7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (recordNowF7ToolStripMenuItem.CheckState == CheckState.Checked)
            {
                recordnow(1, curcd.Ip, curcd.Name);
            }
             if (recordNowF7ToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                recordnow(0, curcd.Ip, curcd.Name);
            }
        }

        /// <summary>
        /// Appends one menu item per track and keeps the TrackGui in Tag for aitem_Click and
        /// updateSelectedAudioTrack. Nothing is removed here, so clearDynamicMenus must run before
        /// a refill, or the items appear twice.
        /// </summary>
        private void dynamicAudioTracksMenu( List<TrackGui> tracks){
            ToolStripMenuItem titem;
            foreach (TrackGui tmenu in tracks)
            {
                titem = new ToolStripMenuItem();
                titem.Text = tmenu.Name;
                titem.Tag = tmenu;
                titem.Click += new EventHandler(aitem_Click);
                audioToolStripMenuItem.DropDown.Items.Add(titem);

            }
        }

        /// <summary>
        /// Same as the audio builder, for the subtitle menu. Items route to sitem_Click and carry
        /// their TrackGui in Tag.
        /// </summary>
        private void dynamicSubsMenu(List<TrackGui> tracks)
        {
            ToolStripMenuItem titem;
            foreach (TrackGui tmenu in tracks)
            {
                titem = new ToolStripMenuItem();
                titem.Text = tmenu.Name;
                titem.Tag = tmenu;
                titem.Click += new EventHandler(sitem_Click);
                subtitlesToolStripMenuItem.DropDown.Items.Add(titem);

            }
        }

        /// <summary>
        /// Unchecks every audio item before checking the clicked one, so at most one stays checked.
        /// </summary>
        private void aitem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsender = (ToolStripMenuItem)sender;
            uncheckDynAudioItems();
            tsender.CheckState = CheckState.Checked;

            TrackGui tmenu = (TrackGui)tsender.Tag;
            // A libVLC version string starting with "1." selects the track by its Num. Any other
            // version selects it by Id.
            if (vlc.GetLibVlcVersion().StartsWith("1."))
            {
                setAudioTrack(tmenu.Num, true);
            }
            else
            {
                setAudioTrack(tmenu.Id, true);
            }
        }

        /// <summary>
        /// Subtitles are always selected by Id together with the track name, whatever the libVLC
        /// version.
        /// </summary>
        private void sitem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsender = (ToolStripMenuItem)sender;
            uncheckDynSubitems();
            tsender.CheckState = CheckState.Checked;


            TrackGui scheck = (TrackGui)tsender.Tag;

                setSubtitles(scheck.Id, scheck.Name, true);
        }

        /// <summary>
        /// Checks the first audio item whose TrackGui Id equals id. If no item matches, every item
        /// stays unchecked after the reset on the next line.
        /// </summary>
        private void updateSelectedAudioTrack(int id)
        {
            uncheckDynAudioItems();
            getCurrentAudioTrackId();
            foreach (ToolStripMenuItem item in this.audioToolStripMenuItem.DropDown.Items)
            {
                TrackGui tg = (TrackGui)item.Tag;
                if (tg.Id == id) { 
                    item.CheckState=CheckState.Checked;
                    break;
                }
            }
        }

        /// <summary>
        /// Works like updateSelectedAudioTrack, for the subtitle menu.
        /// </summary>
        private void checkSelectedSubtitle(int id)
        {
            uncheckDynSubitems();
            getCurrentSubsId();
            foreach (ToolStripMenuItem item in this.subtitlesToolStripMenuItem.DropDown.Items)
            {
                TrackGui tg = (TrackGui)item.Tag;
                if (tg.Id == id)
                {
                    item.CheckState = CheckState.Checked;
                    break;
                }
            }
        }

        /// <summary>
        /// Removes every dynamic track item. This must run before dynamicAudioTracksMenu and
        /// dynamicSubsMenu refill the menus.
        /// </summary>
        private void clearDynamicMenus()
        {
            audioToolStripMenuItem.DropDown.Items.Clear();
            subtitlesToolStripMenuItem.DropDown.Items.Clear();
        }

        private void uncheckDynAudioItems()
        {
            foreach (ToolStripMenuItem item in this.audioToolStripMenuItem.DropDown.Items)
            {
                if (item.CheckState == CheckState.Checked) { 
                 item.CheckState=CheckState.Unchecked;
                }
            }
        }

        private void uncheckDynSubitems()
        {
            foreach (ToolStripMenuItem item in this.subtitlesToolStripMenuItem.DropDown.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    item.CheckState = CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Acts as a toggle for the single picture-in-picture window. When pip_last_instance is
        /// null or disposed, the current channel opens in a new VlcNewWindowForm. Otherwise the
        /// open window is told to exit.
        /// </summary>
        private void toggleSinglePIP()
        {
            if (pip_last_instance == null || pip_last_instance.IsDisposed)
            {
                VlcNewWindowForm vlcForm = new VlcNewWindowForm(curcd, this);
                vlcForm.Show();
            }
            else
            {
                pip_last_instance.exit();
            }
        }

        /// <summary>
        /// Builds a ChannelData from the selected grid row and shows it in the single
        /// picture-in-picture window. Column indexes used: 0 URL, 1 port, 2 name, 6 favourite, 8
        /// protected. The source comes from the Tag of the column-2 header.
        /// </summary>
        private void toggleSinglePIPfromTable()
        {
            try
            {
                string url = (string)dataGridView1.SelectedRows[0].Cells[0].Value;
                string name = (string)dataGridView1.SelectedRows[0].Cells[2].Value;
                string group = (string)dataGridView1.SelectedRows[0].Cells[3].Value;
                int mcport = (int)dataGridView1.SelectedRows[0].Cells[1].Value;
                bool fav = (bool)dataGridView1.SelectedRows[0].Cells[6].Value;
                bool prot = (bool)dataGridView1.SelectedRows[0].Cells[8].Value;
                string Src = (string)dataGridView1.Columns[2].HeaderCell.Tag;
                ChannelData cdt = new ChannelData(url, name, mcport, Src, prot, fav);
                // A protected channel needs the password first. A failed prompt returns before any
                // window is opened or closed.
                if ((bool)dataGridView1.SelectedRows[0].Cells[8].Value)
                {
                    if (!(passwordAlert()))
                    {
                        return;
                    }
                }
                // Unlike toggleSinglePIP, an open window is replaced rather than only closed. The
                // new window is shown only if, after exit(), pip_last_instance reads as null or
                // disposed.
                if (pip_last_instance == null || pip_last_instance.IsDisposed)
                {
                    VlcNewWindowForm vlcForm1 = new VlcNewWindowForm(cdt, this);
                    vlcForm1.Show();

                }

                else
                {
                    pip_last_instance.exit();
                    if (pip_last_instance == null || pip_last_instance.IsDisposed)
                    {
                        VlcNewWindowForm vlcForm2 = new VlcNewWindowForm(cdt, this);
                        vlcForm2.Show();

                    }                   

                }
                // Focus goes back to the grid so keyboard navigation keeps working on the channel
                // table.
                dataGridView1.Focus();
            }
            catch { }
        }  

        /// <summary>
        /// Toggle used outside the menu click path. It decides from the menu item's check state and
        /// then sets that state itself, so the menu matches the recording state.
        /// </summary>
        private void recNow()
        {
            if (recordNowF7ToolStripMenuItem.CheckState == CheckState.Unchecked)
            {
                recordnow(1, curcd.Ip, curcd.Name);
                recordNowF7ToolStripMenuItem.CheckState = CheckState.Checked;
            }
            else
            {
                recordnow(0, curcd.Ip, curcd.Name);
                recordNowF7ToolStripMenuItem.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// volume is kept in the range 0 to 10. The on-screen bar shows one "l" per step, so a
        /// volume of 3 becomes 4 and shows "llll". At 10 the stored value stays at 10, but vlcVolUp
        /// is still called.
        /// </summary>
        private void volumeUp()
        {
            string barvol = "";
            volume = Math.Min(10, volume + 1);
            for (int cc = 0; cc < volume; cc++)
            {
                barvol = barvol + "l";
            }
            volOSD(barvol);
            vlcVolUp();
        }

        /// <summary>
        /// Mirrors volumeUp with a floor of 0. At 0 the loop builds an empty bar, which is replaced
        /// by "." so the OSD still shows something.
        /// </summary>
        private void volumeDown()
        {
            string barvol = "";
            volume = Math.Max(0, volume - 1);
            for (int cc = 0; cc < volume; cc++)
            {
                barvol = barvol + "l";
            }
            if (barvol.Length == 0)
            {
                barvol = ".";
            }
            volOSD(barvol);
            vlcVolDown();
        }

        /// <summary>
        /// Flips the check mark and the VLC deinterlace setting together, so the two stay in step.
        /// </summary>
        private void deinterlaceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (deinterlaceToolStripMenuItem1.CheckState == CheckState.Checked)
            {
                deinterlaceToolStripMenuItem1.CheckState = CheckState.Unchecked;
                setDeinterlace(false);
            }
            else
            {
                deinterlaceToolStripMenuItem1.CheckState = CheckState.Checked;
                setDeinterlace(true);
            }
        }

        /// <summary>
        /// car cycles through 0 to 4 and wraps back to 0: default, 4:3, 14:9, 16:10, 16:9. The menu
        /// handlers that call setAr do not change car, so the next cycle continues from car's last
        /// value.
        /// </summary>
        private void cycleAr()
        {
            car++;
            if (car > 4) car = 0;
            if (car == 0)
            {
                setAr("default");
                notifyOSD("Orig");
            }
            if (car == 1)
            {
                setAr("4:3");
                notifyOSD("4:3");
            }
            if (car == 2)
            {
                setAr("14:9");
                notifyOSD("14:9");
            }
            if (car == 3)
            {
                setAr("16:10");
                notifyOSD("16:10");
            }
            if (car == 4)
            {
                setAr("16:9");
                notifyOSD("16:9");
            }

        }

        /// <summary>
        /// Clears the five aspect-ratio items. arGuiUpdate only sets check marks, so this must run
        /// first or several items stay checked.
        /// </summary>
        private void uncheckAr()
        {
            defaultToolStripMenuItem.Checked = false;
            toolStripMenuItem5.Checked = false;
            toolStripMenuItem4.Checked = false;
            toolStripMenuItem6.Checked = false;
            toolStripMenuItem7.Checked = false;
        }

        /// <summary>
        /// Checks the menu item that matches ar: 5 is 4:3, 4 is 16:9, 6 is 14:9 and 7 is 16:10. The
        /// status bar shows curar for any non-default ratio and is cleared for default. An unknown
        /// string changes nothing.
        /// </summary>
        private void arGuiUpdate(string ar)
        {
            if (ar == "default") { defaultToolStripMenuItem.Checked = true; toolStripStatusGeneralInfo.Text = ""; }
            if (ar == "4:3") { toolStripMenuItem5.Checked = true; toolStripStatusGeneralInfo.Text = curar; }
            if (ar == "16:9") { toolStripMenuItem4.Checked = true; toolStripStatusGeneralInfo.Text = curar; }
            if (ar == "14:9") { toolStripStatusGeneralInfo.Text = curar; toolStripMenuItem6.Checked = true; }
            if (ar == "16:10") { toolStripStatusGeneralInfo.Text = curar; toolStripMenuItem7.Checked = true; }
        }

        private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vlcpause();
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vlcStop();
        }

        private void takeSnapshotSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            takeSnapshot();
        }

        /// <summary>
        /// Opens the selected grid channel in an additional window, reading the same cells as
        /// toggleSinglePIPfromTable. Unlike that method, no exception is caught here, so it relies
        /// on a row being selected.
        /// </summary>
        private void showInNewWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string url = (string)dataGridView1.SelectedRows[0].Cells[0].Value;
            string name = (string)dataGridView1.SelectedRows[0].Cells[2].Value;
            string group = (string)dataGridView1.SelectedRows[0].Cells[3].Value;
            int mcport = (int)dataGridView1.SelectedRows[0].Cells[1].Value;
            bool prot = (bool)dataGridView1.SelectedRows[0].Cells[8].Value;
            bool fav = (bool)dataGridView1.SelectedRows[0].Cells[6].Value;
            string Src = (string)dataGridView1.Columns[2].HeaderCell.Tag;
            ChannelData cdt = new ChannelData(url, name, mcport, Src, prot, fav);
            if ((bool)dataGridView1.SelectedRows[0].Cells[8].Value)
            {
                if (!(passwordAlert()))
                {
                    return;
                }
            }
            VlcNewWindowForm vlcFormn = new VlcNewWindowForm(cdt, this);
            vlcFormn.Show();
        }

        private void showOnDesktopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleSinglePIPfromTable();
        }

        /// <summary>
        /// Opens the channel stored in the selected tree node's Tag in an additional window, after
        /// a password check for locked channels.
        /// </summary>
        private void showInNewWindowToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ChannelData cdt = (ChannelData)treeView1.SelectedNode.Tag;
            if (cdt.Locked)
            {
                if (!(passwordAlert()))
                {
                    return;
                }
            }
            VlcNewWindowForm vlcForm1 = new VlcNewWindowForm(cdt, this);

            vlcForm1.Show();
        }

        /// <summary>
        /// Tree-view counterpart of toggleSinglePIPfromTable. It replaces the single
        /// picture-in-picture window with the selected node's channel, or opens one if none is
        /// open.
        /// </summary>
        private void showInWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChannelData cdt = (ChannelData)treeView1.SelectedNode.Tag;
            if (cdt.Locked)
            {
                if (!(passwordAlert()))
                {
                    return;
                }
            }
            if (pip_last_instance == null || pip_last_instance.IsDisposed)
            {
                VlcNewWindowForm vlcForm = new VlcNewWindowForm(cdt, this);
                vlcForm.Show();
            }

            else
            {
                pip_last_instance.exit();
                if (pip_last_instance == null || pip_last_instance.IsDisposed)
                {
                    VlcNewWindowForm vlcForm1 = new VlcNewWindowForm(cdt, this);
                    vlcForm1.Show();

                }
            }

        }

        private void pIPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toggleSinglePIP();
        }

        /// <summary>
        /// Each aspect ratio has two handlers that pass the same string to setAr. Names can mislead
        /// here: toolStripMenuItem2, 3, 12 and 13 also have _Click_1 handlers further down that set
        /// zoom instead.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            setAr("16:9");
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            setAr("16:9");
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            setAr("4:3");
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            setAr("4:3");
        }

        private void defaultToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setAr("default");
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setAr("default");
        }

        private void toolStripMenuItem12_Click(object sender, EventArgs e)
        {
            setAr("14:9");
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            setAr("14:9");
        }

        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            setAr("16:10");
        }

        private void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            setAr("16:10");
        }

        /// <summary>
        /// Lays out the video inside Panel2 when swappanels is set, and inside Panel1 otherwise. A
        /// zero-sized panel (for example, a minimized window) is skipped so the ratios below never
        /// divide by zero.
        /// </summary>
        private void pictureDimensions()
        {
            SplitterPanel currentPanel;
            if (swappanels)
            {
                currentPanel = this.splitContainer1.Panel2;
            }
            else
            {
                currentPanel = this.splitContainer1.Panel1;
            }

            if (currentPanel.Height == 0 || currentPanel.Width == 0)
                return;

            int panelheight = currentPanel.Height;
            int panelwidth = currentPanel.Width;
            float horizOffset = 0;
            float vertOffset = 0;
            float cheight = panelheight;
            float cwidth = panelwidth;

            // Only the OpenGL output is scaled by enlarging pictureBox1. The box keeps the panel's
            // aspect ratio and is centered, so it overhangs the panel. Example: a panel of 800x600
            // at zoom 1.5 gives a box of 1200x900 at offset (-200, -150).
            if (this.VoutModule == "OpenGL" && panelheight > 0 && panelwidth > 0)
            {
                float ar = (float)panelwidth / (float)panelheight;
                cheight = panelheight * this.curSettings.Zoom;
                cwidth = cheight * ar;
                horizOffset = (panelwidth - cwidth) / 2;
                vertOffset = (panelheight - cheight) / 2;
            }

            // Every module except Direct3d also shifts the box by the user's vertical offset. With
            // VertOffset 8, the -150 above becomes -158, which moves the picture up.
            if (this.VoutModule != "Direct3d")
            {
                vertOffset = vertOffset - curSettings.VertOffset;
            }
            if (this.VoutModule == "OpenGL")
            {
                this.pictureBox1.Location = new Point((int)horizOffset, (int)Math.Round(vertOffset));
                this.pictureBox1.Height = (int)Math.Round(cheight);
                this.pictureBox1.Width = (int)Math.Round(cwidth);
            }
            else
            {
                this.pictureBox1.Location = new Point(0, (int)Math.Round(vertOffset));
                this.pictureBox1.Height = panelheight;
                this.pictureBox1.Width = panelwidth;
            }

            // A mask of 1.0 means no crop, so both bars are hidden. Visible is only written when
            // it differs from the wanted value.
            if (curSettings.Mask == 1.0f)
            {
                if (this.panel2.Visible) this.panel2.Visible = false;
                if (this.panel3.Visible) this.panel3.Visible = false;
            }
            else
            {
                // Bar height is half the space the masked picture does not fill, based on the
                // panel and not the zoomed box. Example: an 800x600 panel with a 16:9 mask gives
                // 800/1.778=450 and (600-450)/2=75. VertOffset 8 makes the top bar 67 and the
                // bottom bar 83. Negative results, from a panel wider than the mask ratio, are
                // clamped to 0.
                float toppanel = (panelheight - panelwidth / curSettings.Mask) / 2;
                float bottompanel = toppanel;
                int hpanel = Math.Max(0, (int)Math.Round(toppanel) - curSettings.VertOffset);
                int bpanel = Math.Max(0, (int)Math.Round(bottompanel) + curSettings.VertOffset);
                this.panel2.Location = new Point(0, 0);
                this.panel2.Width = panelwidth;
                this.panel2.Height = hpanel;
                this.panel3.Location = new Point(0, panelheight - bpanel);
                this.panel3.Width = panelwidth;
                this.panel3.Height = bpanel;
                if (!this.panel2.Visible) this.panel2.Visible = true;
                if (!this.panel3.Visible) this.panel3.Visible = true;
            }
        }

        /// <summary>
        /// Returns mask, zoom, offset and their cycle indexes to defaults, resets the menus and
        /// VLC, and only then runs pictureDimensions, so the layout is computed from the reset
        /// values.
        /// </summary>
        private void resetPictDim()
        {
            curSettings.Mask = 1.0f;
            curSettings.Zoom = 1.0f;
            curSettings.VertOffset = 0;
            this.cmask = 0;
            this.czoom = 0;
            uncheckZoom();
            uncheckMask();
            this.selectionOSD(MLmessages.Reset + ": OK");
            originalToolStripMenuItem.CheckState = CheckState.Checked;
            noCropToolStripMenuItem4.CheckState = CheckState.Checked;
            this.toolStripStatusGeneralInfo.Text = "";
            vlcSetZoom(1.0f);
            vlcMovePicture(0);
            pictureDimensions();
        }

        /// <summary>
        /// Moves the picture in steps of 4 with no upper or lower bound. An open OSD is hidden
        /// first so the position message replaces it. Layout is not recomputed here; the new offset
        /// reaches pictureBox1 only on the next pictureDimensions.
        /// </summary>
        private void movePictUpDown(bool positive)
        {
            if (this.osdshown)
            {
                OsdHideWindow();
                this.osdshown = false;
            }
            if (positive)
            {
                curSettings.VertOffset = curSettings.VertOffset + 4;
            }
            else
            {
                curSettings.VertOffset = curSettings.VertOffset - 4;
            }
            selectionOSD(MLmessages.Position + ": " + curSettings.VertOffset.ToString());
            vlcMovePicture(curSettings.VertOffset);
        }

        /// <summary>
        /// cmask runs from 0 to 8. Stepping up past 8 wraps to 0, but stepping down below 0 stays
        /// at 0 instead of wrapping to 8.
        /// </summary>
        private void cycleMask(bool positive)
        {
            if (this.osdshown)
            {
                OsdHideWindow();
                this.osdshown = false;
            }
            if (positive)
            {
                this.cmask++;
            }
            else
            {
                this.cmask--;
            }

            if (this.cmask > 8) this.cmask = 0;
            if (this.cmask < 0) this.cmask = 0;
            // Each pair is width and height, so the ratio matches what maskGuiUpdate maps back to
            // the same index. For example, 48/35 is about 1.371, which rounds to 1.37, which is
            // index 2.
            if (this.cmask == 0) setMask(1.0f, 1.0f, true);
            if (this.cmask == 1) setMask(4.0f, 3.0f, true);
            if (this.cmask == 2) setMask(48.0f, 35.0f, true);
            if (this.cmask == 3) setMask(14.0f, 9.0f, true);
            if (this.cmask == 4) setMask(5.0f, 3.0f, true);
            if (this.cmask == 5) setMask(16.0f, 9.0f, true);
            if (this.cmask == 6) setMask(180.0f, 100.0f, true);
            if (this.cmask == 7) setMask(185.0f, 100.0f, true);
            if (this.cmask == 8) setMask(235.0f, 100.0f, true);
        }

        /// <summary>
        /// czoom runs from 0 to 11 and maps to zooms of 1.0, 1.05, then 1.1 to 2.0 in steps of 0.1.
        /// Like cycleMask, it wraps upward but clamps at 0 downward.
        /// </summary>
        private void cycleZoom(bool positive)
        {
            if (this.osdshown)
            {
                OsdHideWindow();
                this.osdshown = false;
            }
            if (positive)
            {
                this.czoom++;
            }
            else
            {
                this.czoom--;
            }
            if (this.czoom > 11) this.czoom = 0;
            if (this.czoom < 0) this.czoom = 0;
            string strzoom = "";
            float zoom = 1.0f;
            if (this.czoom == 0) zoom = 1.0f;
            if (this.czoom == 1)
            {
                // 1.05 is the only step that needs two decimals, so its label is formatted here.
                // Every other step falls through to the one-decimal format below.
                zoom = 1.05f;
                strzoom = zoom.ToString("0.00");
            }
            if (this.czoom == 2) zoom = 1.1f;
            if (this.czoom == 3) zoom = 1.2f;
            if (this.czoom == 4) zoom = 1.3f;
            if (this.czoom == 5) zoom = 1.4f;
            if (this.czoom == 6) zoom = 1.5f;
            if (this.czoom == 7) zoom = 1.6f;
            if (this.czoom == 8) zoom = 1.7f;
            if (this.czoom == 9) zoom = 1.8f;
            if (this.czoom == 10) zoom = 1.9f;
            if (this.czoom == 11) zoom = 2.0f;
            if (strzoom.Equals("")) strzoom = zoom.ToString("0.0");
            curSettings.Zoom = zoom;
            this.selectionOSD("Zoom: " + strzoom);
            // Updates the menu check marks and status text, then lays out the box with the new
            // curSettings.Zoom before VLC gets the same zoom.
            this.zoomGuiUpdate(null, zoom, true);
            pictureDimensions();
            vlcSetZoom(zoom);            
        }

        /// <summary>
        /// Only the panel that currently hosts the video (Panel1 when swappanels is false) reacts
        /// to its own resize, and a zero-sized panel is ignored.
        /// </summary>
        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
            if (this.swappanels)
                return;
            SplitterPanel currentPanel = this.splitContainer1.Panel1;
            if (currentPanel.Height == 0 || currentPanel.Width == 0)
                return;
            pictureDimensions();
            // ttxLabelSize runs before recLabelSize because label1 is placed to the left of label2
            // using label2's width after label2's font has been set.
            ttxLabelSize();
            recLabelSize();
        }

        private void splitContainer1_Panel2_Resize(object sender, EventArgs e)
        {
            if (!this.swappanels)
                return;
            SplitterPanel currentPanel = this.splitContainer1.Panel2;
            if (currentPanel.Height == 0 || currentPanel.Width == 0)
                return;
            pictureDimensions();
            ttxLabelSize();
            recLabelSize();
        }

        /// <summary>
        /// Scales label2's font to the hosting panel: the larger of 10 and width/50, times
        /// OsdSizeFactor. A width of 1000 gives 20 times the factor, while 400 gives 8, raised to
        /// 10. The label is right-aligned against pictureBox1, at x no less than 1, and placed at
        /// OSDYposition.
        /// </summary>
        private void ttxLabelSize()
        {
            SplitterPanel currentPanel;
            if (swappanels)
            {
                currentPanel = this.splitContainer1.Panel2;
            }
            else
            {
                currentPanel = this.splitContainer1.Panel1;
            }
            float osdsize = Math.Max(10, currentPanel.Width / 50f)*Settings.Default.OsdSizeFactor;
            label2.Font = new Font(label2.Font.FontFamily, osdsize, label2.Font.Style);
            label2.Location = new System.Drawing.Point(Math.Max(this.pictureBox1.Width - this.label2.Width - ((int)osdsize) - Settings.Default.EpgPopUpXOffset, 1), Settings.Default.OSDYposition);
        }
        /// <summary>
        /// Uses the same font size as label2, but takes label2's width off after the clamp to 1. As
        /// a result, label1 can end up at a negative x when the picture is narrow.
        /// </summary>
        private void recLabelSize()
        {
            SplitterPanel currentPanel;
            if (swappanels)
            {
                currentPanel = this.splitContainer1.Panel2;
            }
            else
            {
                currentPanel = this.splitContainer1.Panel1;
            }

            float osdsize = Math.Max(10, currentPanel.Width / 50f)*Settings.Default.OsdSizeFactor;
            label1.Font = new Font(label1.Font.FontFamily, osdsize, label1.Font.Style);
            label1.Location = new System.Drawing.Point(Math.Max(this.pictureBox1.Width - this.label1.Width - ((int)osdsize) - Settings.Default.EpgPopUpXOffset, 1) - this.label2.Width, Settings.Default.OSDYposition);
        }

        /// <summary>
        /// Clears all twelve zoom items, the same set that zoomGuiUpdate checks.
        /// </summary>
        private void uncheckZoom()
        {
            originalToolStripMenuItem.CheckState = CheckState.Unchecked;
            toolStripMenuItem2.CheckState = CheckState.Unchecked;
            toolStripMenuItem3.CheckState = CheckState.Unchecked;
            toolStripMenuItem8.CheckState = CheckState.Unchecked;
            toolStripMenuItem9.CheckState = CheckState.Unchecked;
            toolStripMenuItem12.CheckState = CheckState.Unchecked;
            toolStripMenuItem13.CheckState = CheckState.Unchecked;
            toolStripMenuItem16.CheckState = CheckState.Unchecked;
            toolStripMenuItem17.CheckState = CheckState.Unchecked;
            toolStripMenuItem18.CheckState = CheckState.Unchecked;
            toolStripMenuItem19.CheckState = CheckState.Unchecked;
            toolStripMenuItem20.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// cPictSet cycles 0 to 4 and only shows information: 1 is zoom, 2 is position, 3 is mask,
        /// 4 is the reset prompt, and 0 hides the OSD. No picture setting is changed here.
        /// </summary>
        private void cyclePictSettings()
        {
            if (this.osdshown)
            {
                OsdHideWindow();
                this.osdshown = false;
            }
            this.cPictSet++;
            if (this.cPictSet > 4) this.cPictSet = 0;
            if (this.cPictSet == 1) this.selectionOSD("Zoom: " + curSettings.Zoom.ToString("0.0"));
            if (this.cPictSet == 2) this.selectionOSD(MLmessages.Position + ": " + curSettings.VertOffset.ToString());
            if (this.cPictSet == 3) this.selectionOSD(MLmessages.Mask + ": " + curSettings.Mask.ToString("0.0"));
            if (this.cPictSet == 4) this.selectionOSD(MLmessages.Reset);
            if (this.cPictSet == 0) OsdHideWindow();
        }

        /// <summary>
        /// Rounds the ratio to two decimals so it can be compared with the float literals. For
        /// example, 4/3 is 1.3333, which becomes 1.33, which is index 1. Nothing is unchecked here,
        /// so uncheckMask must run before. A ratio not listed leaves cmask unchanged.
        /// </summary>
        private void maskGuiUpdate(float r)
        {
            r = (float)Math.Round(r, 2);
            if (r == 1.0f)
            {
                noCropToolStripMenuItem4.CheckState = CheckState.Checked;
                this.cmask = 0;
            }
            if (r == 1.33f)
            {
                toolStripMenuItem10.CheckState = CheckState.Checked;
                this.cmask = 1;
            }
            if (r == 1.56f)
            {
                toolStripMenuItem15.CheckState = CheckState.Checked;
                this.cmask = 3;
            }
            if (r == 1.37f)
            {
                toolStripMenuItem14.CheckState = CheckState.Checked;
                this.cmask = 2;
            }
            if (r == 1.78f)
            {
                toolStripMenuItem11.CheckState = CheckState.Checked;
                this.cmask = 5;
            }
            if (r == 1.67f)
            {
                vistavision2ToolStripMenuItem1.CheckState = CheckState.Checked;
                this.cmask = 4;
            }
            // 1.80 has no menu item, so only the cycle index is synced.
            if (r == 1.80f) this.cmask = 6;
            if (r == 1.85f)
            {
                vistavisionToolStripMenuItem.CheckState = CheckState.Checked;
                this.cmask = 7;
            }
            if (r == 2.35f)
            {
                cinemascopeToolStripMenuItem1.CheckState = CheckState.Checked;
                this.cmask = 8;
            }
        }

        /// <summary>
        /// Clears the eight mask items that maskGuiUpdate can check.
        /// </summary>
        private void uncheckMask()
        {
            noCropToolStripMenuItem4.CheckState = CheckState.Unchecked;
            toolStripMenuItem10.CheckState = CheckState.Unchecked;
            toolStripMenuItem11.CheckState = CheckState.Unchecked;
            vistavisionToolStripMenuItem.CheckState = CheckState.Unchecked;
            vistavision2ToolStripMenuItem1.CheckState = CheckState.Unchecked;
            cinemascopeToolStripMenuItem1.CheckState = CheckState.Unchecked;
            toolStripMenuItem14.CheckState = CheckState.Unchecked;
            toolStripMenuItem15.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Each zoom item passes itself as cb, so zoomGuiUpdate checks exactly the clicked item and
        /// applies the zoom.
        /// </summary>
        private void originalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.0f, true);
        }

        private void toolStripMenuItem2_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.05f, true);
        }

        private void toolStripMenuItem3_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.1f, true);
        }

        private void toolStripMenuItem8_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.2f, true);
        }

        private void toolStripMenuItem9_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.3f, true);
        }

        private void toolStripMenuItem12_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.4f, true);
        }

        private void toolStripMenuItem13_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.5f, true);
        }

        private void toolStripMenuItem16_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.6f, true);
        }

        private void toolStripMenuItem17_Click_1(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.7f, true);
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.8f, true);
        }

        private void toolStripMenuItem19_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 1.9f, true);
        }

        private void toolStripMenuItem20_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem cb = (ToolStripMenuItem)sender;
            zoomGuiUpdate(cb, 2.0f, true);
        }

        /// <summary>
        /// With uncheck true, all zoom items are cleared before one is checked. curSettings.Zoom
        /// keeps the value as given, and only the copy used for matching and display is rounded.
        /// </summary>
        private void zoomGuiUpdate(ToolStripMenuItem cb, float r, bool uncheck)
        {
            if (uncheck) uncheckZoom();
            curSettings.Zoom = r;
            r = (float)Math.Round(r, 2);
            // When a menu item is given, the click itself is the selection. The item is checked and
            // czoom synced as below, the layout is recomputed as cycleZoom does, the zoom goes to
            // VLC and the status text is cleared.
            if (cb != null)
            {
                // The nested call passes uncheck false, so it only syncs czoom and the status text
                // and does not clear the marks again.
                zoomGuiUpdate(null, r, false);
                cb.CheckState = CheckState.Checked;
                pictureDimensions();
                vlcSetZoom(r);
                // This overwrites the "Zoom: x" text that the nested call wrote, so a zoom chosen
                // from the menu leaves the status bar empty.
                this.toolStripStatusGeneralInfo.Text = "";
                return;
            }

            string rstr = r.ToString("0.00");
            // A value that matches none of the twelve steps checks no item and leaves czoom
            // unchanged.
            if (r == 1.0f)
            {
                originalToolStripMenuItem.CheckState = CheckState.Checked;
                this.czoom = 0;
            }
            if (r == 1.05f)
            {
                toolStripMenuItem2.CheckState = CheckState.Checked;
                this.czoom = 1;
            }
            if (r == 1.1f)
            {
                toolStripMenuItem3.CheckState = CheckState.Checked;
                this.czoom = 2;
            }
            if (r == 1.2f)
            {
                toolStripMenuItem8.CheckState = CheckState.Checked;
                this.czoom = 3;
            }
            if (r == 1.3f)
            {
                toolStripMenuItem9.CheckState = CheckState.Checked;
                this.czoom = 4;
            }
            if (r == 1.4f)
            {
                toolStripMenuItem12.CheckState = CheckState.Checked;
                this.czoom = 5;
            }
            if (r == 1.5f)
            {
                toolStripMenuItem13.CheckState = CheckState.Checked;
                this.czoom = 6;
            }
            if (r == 1.6f)
            {
                toolStripMenuItem16.CheckState = CheckState.Checked;
                this.czoom = 7;
            }
            if (r == 1.7f)
            {
                toolStripMenuItem17.CheckState = CheckState.Checked;
                this.czoom = 8;
            }

            if (r == 1.8f)
            {
                toolStripMenuItem18.CheckState = CheckState.Checked;
                this.czoom = 9;
            }
            if (r == 1.9f)
            {
                toolStripMenuItem19.CheckState = CheckState.Checked;
                this.czoom = 10;
            }
            if (r == 2.0f)
            {
                toolStripMenuItem20.CheckState = CheckState.Checked;
                this.czoom = 11;
            }
            // The status bar shows two decimals, for example "Zoom: 1.50", and is cleared at 1.0.
            if (r == 1.0f) this.toolStripStatusGeneralInfo.Text = "";
            else this.toolStripStatusGeneralInfo.Text = "Zoom: " + rstr;
        }

        /// <summary>
        /// Mask handlers pass false as the third argument, while cycleMask passes true. Each ratio
        /// has two handlers. toolStripMenuItem8, 9, 16 and 17 also have _Click_1 zoom handlers, so
        /// the name alone does not show which action an item has.
        /// </summary>
        private void noCropToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            setMask(1.0f, 1.0f, false);
        }

        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            setMask(4.0f, 3.0f, false);
        }

        private void toolStripMenuItem9_Click(object sender, EventArgs e)
        {
            setMask(16.0f, 9.0f, false);
        }

        private void vistavision2ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setMask(5.0f, 3.0f, false);
        }

        private void vistVisionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMask(185.0f, 100.0f, false);
        }

        private void cinemascopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMask(235.0f, 100.0f, false);
        }
        private void noCropToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            setMask(1.0f, 1.0f, false);
        }

        private void toolStripMenuItem10_Click(object sender, EventArgs e)
        {
            setMask(4.0f, 3.0f, false);
        }

        private void toolStripMenuItem11_Click(object sender, EventArgs e)
        {
            setMask(16.0f, 9.0f, false);
        }

        private void vistavision2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMask(5.0f, 3.0f, false);
        }

        private void vistavisionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMask(185.0f, 100.0f, false);
        }

        private void cinemascopeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            setMask(235.0f, 100.0f, false);
        }

        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {
            setMask(48.0f, 35.0f, false);
        }

        private void toolStripMenuItem17_Click(object sender, EventArgs e)
        {
            setMask(14.0f, 9.0f, false);
        }

        private void toolStripMenuItem14_Click(object sender, EventArgs e)
        {
            setMask(48.0f, 35.0f, false);
        }

        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            setMask(14.0f, 9.0f, false);
        }
    }
}

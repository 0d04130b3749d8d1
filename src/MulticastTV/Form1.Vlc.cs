using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using VideoLan;

namespace MulticastTV
{
    public partial class Form1 : Form
    {
        //player
        private VideoLanClient vlc;
        private VlcMediaPlayer player;
        private ChannelData curcd;
        private ChannelData prevcd;
        private ChanSettings curSettings = new ChanSettings();
        private string cropGeometry;
        private int volume;
        internal string curar = "default";
        private string VoutModule;

        //cycle indices of cycleAr, cyclePictSettings, cycleMask and cycleZoom
        private int car;
        private int cPictSet;
        private int cmask;
        private int czoom;
        /// <summary>
        /// The order of cycleAr: car is the index of the current aspect ratio.
        /// </summary>
        private static readonly string[] arList = { "default", "4:3", "14:9", "16:10", "16:9" };

        //teletext and number input
        private bool teletextMode;
        private int cttx;
        private StringBuilder ttxnumpad = new StringBuilder();
        private StringBuilder numpadstr = new StringBuilder();
        private System.Windows.Forms.Timer TimerNumpad;

        //osd
        private OsdWindow osdWindow;
        private EPGWindow epgWindow;
        private bool osdshown;
        private Point movedTo;
        private bool fsodshown { get { return epgWindow != null && epgWindow.fsodshown; } }

        private void initVlc()
        {
            VoutModule = Properties.Settings.Default.VideoOutV3;
            volume = Properties.Settings.Default.LastVolume;
            ChannelSettings.List.Clear();
            ChannelSettings.loadFromFile();

            vlc = new VideoLanClient();
            player = vlc.NewMediaPlayer(pictureBox1.Handle);
            osdWindow = new OsdWindow(this);
            epgWindow = new EPGWindow(this);

            // A typed channel number is tuned when no further digit comes while it is on the OSD.
            TimerNumpad = new System.Windows.Forms.Timer(components);
            TimerNumpad.Interval = Math.Max(1, Properties.Settings.Default.OSDTImeout);
            TimerNumpad.Tick += new EventHandler(TimerNumpad_Tick);

            if (Properties.Settings.Default.VideoDeinterlace == 1)
                deinterlaceToolStripMenuItem1.CheckState = CheckState.Checked;
            setAr(Properties.Settings.Default.LastAr);
        }

        /// <summary>
        /// Plays a channel: a locked one only after the password. The channel left is kept for
        /// prevChan and its picture settings for the next time it is tuned.
        /// </summary>
        internal void setChannel(ChannelData cd, string source)
        {
            if (cd.Locked && !passwordAlert())
                return;
            if (curcd != null)
            {
                storeChannelSettings();
                if (curcd.Ip != cd.Ip) prevcd = curcd;
            }
            curcd = cd;

            clearDynamicMenus();
            clearStripMenus();
            clearTtxGui();

            VlcMedia media;
            if (!cd.Ip.Contains("://"))	//if not URL add prefix
                media = vlc.NewMedia(Encoding.UTF8.GetBytes(Properties.Settings.Default.PlaylistPrefix + cd.Ip));
            else
                media = vlc.NewMedia(Encoding.UTF8.GetBytes(cd.Ip));
            player.Load(media);
            media.Dispose();
            player.Play();

            loadChannelSettings();
            setAr(curar);
            zoomGuiUpdate(null, curSettings.Zoom, true);
            uncheckMask();
            maskGuiUpdate(curSettings.Mask);
            vlcMovePicture(curSettings.VertOffset);
            setDeinterlace(deinterlaceToolStripMenuItem1.CheckState == CheckState.Checked);
            player.Audio.Volume = volume * 10;

            toolStripStatusLabelName.Text = cd.Name;
            chanOSD(cd.Name);
            // The tick fills the track menus once the stream shows its tracks.
            TimerStreamInfo.Start();
        }

        /// <summary>
        /// With PerChEnabledV1 the picture settings of the current channel go into ChannelSettings,
        /// each kind only when its PerCh setting is on.
        /// </summary>
        private void storeChannelSettings()
        {
            if (curcd == null || !Properties.Settings.Default.PerChEnabledV1)
                return;
            ChannelSetting cset = ChannelSettings.List.Find(ChannelSettings.byNameAndNumber(curcd.Num, curcd.Name));
            if (cset == null)
            {
                cset = new ChannelSetting();
                cset.ChannelNumber = curcd.Num;
                cset.ChannelName = curcd.Name;
                ChannelSettings.List.Add(cset);
            }
            if (Properties.Settings.Default.PerChAspectRatio) cset.AspectRatio = curar;
            if (Properties.Settings.Default.PerChZoomRatioV1)
            {
                cset.Zoom = curSettings.Zoom;
                cset.MaskRatio = curSettings.Mask;
                cset.VertOffset = curSettings.VertOffset;
            }
            if (Properties.Settings.Default.PerChVolume) cset.Volume = volume;
            if (Properties.Settings.Default.PerChDeinterlace) cset.Deinterlace = deinterlaceToolStripMenuItem1.CheckState == CheckState.Checked;
            if (Properties.Settings.Default.PerChAudioPidV3) cset.AudioPid = curSettings.AudioPID;
            if (Properties.Settings.Default.PerChSubtitlePidV3) cset.SubtitlePid = curSettings.SubtitlesPID;
        }

        /// <summary>
        /// Track ids belong to one stream, so they start unset. The rest keeps its value unless
        /// the channel has saved settings (the picture, when kept per channel, returns to its plain state).
        /// </summary>
        private void loadChannelSettings()
        {
            curSettings.AudioPID = -1;
            curSettings.SubtitlesPID = -1;
            if (!Properties.Settings.Default.PerChEnabledV1)
                return;
            ChannelSetting cset = ChannelSettings.List.Find(ChannelSettings.byNameAndNumber(curcd.Num, curcd.Name));
            if (Properties.Settings.Default.PerChZoomRatioV1 && (cset == null || cset.Zoom <= 0))
                curSettings.Clear();
            if (cset == null)
                return;
            if (Properties.Settings.Default.PerChAspectRatio && cset.AspectRatio != "") curar = cset.AspectRatio;
            // A zoom of -1 means none was saved.
            if (Properties.Settings.Default.PerChZoomRatioV1 && cset.Zoom > 0)
            {
                curSettings.Zoom = cset.Zoom;
                curSettings.Mask = cset.MaskRatio;
                curSettings.VertOffset = cset.VertOffset;
            }
            if (Properties.Settings.Default.PerChVolume && cset.Volume >= 0) volume = cset.Volume;
            if (Properties.Settings.Default.PerChDeinterlace)
                deinterlaceToolStripMenuItem1.CheckState = cset.Deinterlace ? CheckState.Checked : CheckState.Unchecked;
            if (Properties.Settings.Default.PerChAudioPidV3) curSettings.AudioPID = cset.AudioPid;
            if (Properties.Settings.Default.PerChSubtitlePidV3) curSettings.SubtitlesPID = cset.SubtitlePid;
        }

        /// <summary>
        /// Moves to the next ("Up") or previous channel of the tree node the current channel was
        /// picked from, wrapping at both ends.
        /// </summary>
        private void chUpDown(string direction)
        {
            if (curcd == null)
                return;
            TreeNode node = treeView1.Nodes[curcd.Node];
            if (node == null || node.Nodes.Count == 0)
                return;
            int index = -1;
            foreach (TreeNode chNode in node.Nodes)
            {
                ChannelData cd = (ChannelData)chNode.Tag;
                if (cd.Ip == curcd.Ip && cd.Num == curcd.Num) index = chNode.Index;
            }
            if (direction == "Up") index++;
            else index--;
            if (index >= node.Nodes.Count) index = 0;
            if (index < 0) index = node.Nodes.Count - 1;
            setChannel((ChannelData)node.Nodes[index].Tag, "TREEVIEW");
        }

        private void numpadInput(int digit)
        {
            // In teletext mode the digits choose the page.
            if (teletextMode)
            {
                ttxNuminput(digit);
                return;
            }
            numpadstr.Append(digit.ToString());
            toolStripStatusGeneralInfo.Text = numpadstr.ToString();
            chanOSDinput();
            TimerNumpad.Stop();
            TimerNumpad.Start();
        }

        /// <summary>
        /// Tunes the channel with the typed number, looked up in the whole channel list.
        /// </summary>
        private void TimerNumpad_Tick(object sender, EventArgs e)
        {
            TimerNumpad.Stop();
            int num;
            int.TryParse(numpadstr.ToString(), out num);
            numpadstr.Length = 0;
            foreach (DataRow r in ChannelTable.menu.Tables["Menu"].Rows)
            {
                if ((int)r["Chan"] == num)
                {
                    setChannel(new ChannelData(r["Ip"].ToString(), r["Name"].ToString(), num, "@All",
                        r["Locked"] is bool && (bool)r["Locked"], r["Fav"] is bool && (bool)r["Fav"]), "NUMPAD");
                    return;
                }
            }
        }

        private void prevChan()
        {
            if (prevcd != null)
                setChannel(prevcd, "RECALL");
        }

        private void setAr(string ar)
        {
            curar = ar;
            car = Math.Max(0, Array.IndexOf(arList, ar));
            player.AspectRatio = (ar == "default") ? null : ar;
            uncheckAr();
            arGuiUpdate(ar);
        }

        /// <summary>
        /// The mask is drawn by the bars panel2 and panel3 (pictureDimensions); the cycle (showOsd) shows
        /// the new ratio on the OSD.
        /// </summary>
        private void setMask(float w, float h, bool showOsd)
        {
            curSettings.Mask = w / h;
            uncheckMask();
            maskGuiUpdate(curSettings.Mask);
            pictureDimensions();
            if (showOsd) selectionOSD(MLmessages.Mask + ": " + curSettings.Mask.ToString("0.00"));
        }

        private void vlcSetZoom(float zoom)
        {
            curSettings.Zoom = zoom;
            vlcCrop();
            pictureDimensions();
        }

        private void vlcMovePicture(int offset)
        {
            curSettings.VertOffset = offset;
            vlcCrop();
            pictureDimensions();
        }

        /// <summary>
        /// Zoom and vertical offset through libVLC's crop: OpenGL zooms by resizing the picture box
        /// instead, and only Direct3d is not moved by pictureDimensions. The crop needs the picture
        /// size, so TimerStreamInfo calls this again until the video is there.
        /// </summary>
        private void vlcCrop()
        {
            float zoom = (VoutModule == "OpenGL") ? 1.0f : curSettings.Zoom;
            int offset = (VoutModule == "Direct3d") ? curSettings.VertOffset : 0;
            int w = player.VideoWidth;
            int h = player.VideoHeight;
            // Right after Play the new video has no size yet: decide when it has.
            if (w <= 0 || h <= 0)
                return;
            string geometry = null;
            if (zoom != 1.0f || offset != 0)
            {
                int cw = (int)(w / zoom);
                int ch = Math.Min((int)(h / zoom), h - Math.Abs(offset));
                int y = Math.Max(0, Math.Min(h - ch, (h - ch) / 2 + offset));
                // libVLC 3 reads "WxH+X+Y" as right and bottom edges: hand it the borders "L+T+R+B"
                geometry = (w - cw) / 2 + "+" + y + "+" + (w - cw - (w - cw) / 2) + "+" + (h - ch - y);
            }
            if (geometry != cropGeometry)
            {
                player.CropGeometry = geometry;
                cropGeometry = geometry;
            }
        }

        private void setDeinterlace(bool enable)
        {
            player.SetDeinterlace(enable ? Properties.Settings.Default.VideoDeinterlaceMethodV1 : null);
        }

        /// <summary>
        /// byUser: chosen by the user, so it is kept for the channel.
        /// </summary>
        private void setAudioTrack(int track, bool byUser)
        {
            player.AudioTrack = track;
            if (byUser) curSettings.AudioPID = track;
        }

        private void setSubtitles(int id, string name, bool byUser)
        {
            player.SubtitleTrack = id;
            if (byUser)
            {
                curSettings.SubtitlesPID = id;
                toolStripStatusGeneralInfo.Text = name;
                notifyOSD(name);
            }
        }

        private int getCurrentAudioTrackId()
        {
            return player.AudioTrack;
        }

        private int getCurrentSubsId()
        {
            return player.SubtitleTrack;
        }

        private void cycleAudioLanguages()
        {
            // "Disable" (id -1) is not a language.
            List<VlcTrack> tracks = player.AudioTracks.FindAll(delegate(VlcTrack t) { return t.Id >= 0; });
            if (tracks.Count == 0)
                return;
            int next = 0;
            int cur = getCurrentAudioTrackId();
            for (int i = 0; i < tracks.Count; i++)
                if (tracks[i].Id == cur) next = (i + 1) % tracks.Count;
            setAudioTrack(tracks[next].Id, true);
            updateSelectedAudioTrack(tracks[next].Id);
            toolStripStatusGeneralInfo.Text = tracks[next].Name;
            notifyOSD(tracks[next].Name);
        }

        private void cycleSubtitles()
        {
            List<VlcTrack> tracks = player.SubtitleTracks;
            if (tracks.Count == 0)
                return;
            int next = 0;
            int cur = getCurrentSubsId();
            for (int i = 0; i < tracks.Count; i++)
                if (tracks[i].Id == cur) next = (i + 1) % tracks.Count;
            setSubtitles(tracks[next].Id, tracks[next].Name, true);
            checkSelectedSubtitle(tracks[next].Id);
        }

        private List<TrackGui> trackGuiList(List<VlcTrack> tracks)
        {
            List<TrackGui> list = new List<TrackGui>();
            for (int i = 0; i < tracks.Count; i++)
                list.Add(new TrackGui(i, tracks[i].Id, tracks[i].Name));
            return list;
        }

        /// <summary>
        /// Teletext on (page 100) and off; label2 shows it and the page digits.
        /// </summary>
        private void toggleTTX()
        {
            player.ToggleTeletext();
            if (teletextMode)
            {
                clearTtxGui();
                return;
            }
            teletextMode = true;
            ttxnumpad.Length = 0;
            label2.Visible = true;
            ttxLabelSize();
            setTeletext(100);
        }

        private void setTeletext(int page)
        {
            cttx = page;
            player.Teletext = page;
        }

        private void toggleMute()
        {
            bool mute = !player.Audio.Mute;
            player.Audio.Mute = mute;
            toolStripStatusGeneralInfo.Text = mute ? "Mute" : "";
            volOSD(mute ? "Mute" : new string('l', volume));
        }

        /// <summary>
        /// Saves the picture as snapshot&lt;n&gt;.png in the recording folder, else in My Pictures.
        /// </summary>
        private void takeSnapshot()
        {
            string dir = Properties.Settings.Default.RecFolder;
            if (dir == "")
                dir = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            Directory.CreateDirectory(dir);
            Properties.Settings.Default.LastSnapShotnUM++;
            string file = Path.Combine(dir, "snapshot" + Properties.Settings.Default.LastSnapShotnUM.ToString() + ".png");
            if (player.TakeSnapshot(file, 0, 0))
            {
                toolStripStatusGeneralInfo.Text = file;
                notifyOSD(Path.GetFileName(file));
            }
        }

        /// <summary>
        /// Pauses and resumes; a stopped channel plays again.
        /// </summary>
        private void vlcpause()
        {
            if (player.State == VlcMediaState.Playing)
            {
                player.Pause();
                toolStripStatusGeneralInfo.Text = MLmessages.Pause;
                notifyOSD(MLmessages.Pause);
            }
            else
            {
                if (player.State == VlcMediaState.Paused)
                    player.Pause();
                else
                    player.Play();
                toolStripStatusGeneralInfo.Text = "";
                OsdHideWindow();
                osdshown = false;
            }
        }

        private void vlcStop()
        {
            if (player == null)
                return;
            player.Stop();
            clearStripMenus();
        }

        private void vlcfaster()
        {
            setRate(Math.Min(4.0f, player.Rate * 2));
        }

        private void vlcslower()
        {
            setRate(Math.Max(0.25f, player.Rate / 2));
        }

        private void setRate(float rate)
        {
            player.Rate = rate;
            toolStripStatusGeneralInfo.Text = "x" + rate.ToString("0.##");
            notifyOSD(toolStripStatusGeneralInfo.Text);
        }

        /// <summary>
        /// volume (0..10) was set by volumeUp/volumeDown; libVLC takes percent.
        /// </summary>
        private void vlcVolUp()
        {
            player.Audio.Volume = volume * 10;
        }

        private void vlcVolDown()
        {
            player.Audio.Volume = volume * 10;
        }

        private void vlcDispose()
        {
            storeChannelSettings();
            if (Properties.Settings.Default.PerChEnabledV1)
                ChannelSettings.saveToFile();
            if (player != null) player.Dispose();
            if (vlc != null) vlc.Dispose();
            player = null;
            vlc = null;
            // The OSD windows only hide: their own timers still tick after the form is closed.
            OsdHideWindow();
            PopUpHide();
        }

        /// <summary>
        /// F9: libVLC version, player state and time.
        /// </summary>
        private void TestFunction()
        {
            string info = "libVLC " + vlc.GetLibVlcVersion() + ", " + player.State.ToString() + ", " + (player.Time / 1000).ToString() + " s";
            toolStripStatusGeneralInfo.Text = info;
            notifyOSD(info);
        }

        /// <summary>
        /// Stream info in the status bar, the track menus once the tracks are known, and the crop
        /// once the picture size is known.
        /// </summary>
        private void TimerStreamInfo_Tick(object sender, EventArgs e)
        {
            if (player == null)
                return;
            vlcCrop();
            List<VlcTrack> audio = player.AudioTracks;
            if (audio.Count != audioToolStripMenuItem.DropDown.Items.Count)
            {
                audioToolStripMenuItem.DropDown.Items.Clear();
                dynamicAudioTracksMenu(trackGuiList(audio));
                if (curSettings.AudioPID != -1) setAudioTrack(curSettings.AudioPID, false);
                updateSelectedAudioTrack(curSettings.AudioPID != -1 ? curSettings.AudioPID : getCurrentAudioTrackId());
            }
            List<VlcTrack> subs = player.SubtitleTracks;
            if (subs.Count != subtitlesToolStripMenuItem.DropDown.Items.Count)
            {
                subtitlesToolStripMenuItem.DropDown.Items.Clear();
                dynamicSubsMenu(trackGuiList(subs));
                if (curSettings.SubtitlesPID != -1) setSubtitles(curSettings.SubtitlesPID, "", false);
                checkSelectedSubtitle(curSettings.SubtitlesPID != -1 ? curSettings.SubtitlesPID : getCurrentSubsId());
            }
            if (Properties.Settings.Default.ShowStatusStripDetails)
            {
                if (player.VideoWidth > 0)
                    toolStripStatusLabelVideoInfo.Text = player.VideoWidth + "x" + player.VideoHeight + ", " + player.Fps.ToString("0.##") + " fps";
                toolStripStatusLabelAudioChannels.Text = ((AudioOutputChannel)player.AudioChannel).ToString();
                toolStripStatusAudioCount.Text = "Audio: " + audio.FindAll(delegate(VlcTrack t) { return t.Id >= 0; }).Count;
                toolStripStatusSubsCount.Text = "Subs: " + subs.FindAll(delegate(VlcTrack t) { return t.Id >= 0; }).Count;
            }
        }

        /// <summary>
        /// A timeout of 0 (selectionOSD) keeps the text until OsdHideWindow; the window's timer
        /// needs at least 1 ms.
        /// </summary>
        private void OsdStart(string text, string edge, Font f, Color c, int size, int ovMessagetop, int timeout, int xofs, int yofs)
        {
            if (osdWindow == null)
                return;
            if (timeout < 1) timeout = Int32.MaxValue;
            osdWindow.Start(text, edge, f, c, size, ovMessagetop, timeout, xofs, yofs);
        }

        private void OsdHideWindow()
        {
            if (osdWindow != null)
                osdWindow.hideWindow();
        }

        /// <summary>
        /// The full-screen guide popup; it hides itself after EPGPopUpTimeOut, and epg_Finished
        /// fills it through epgWindow.updateText.
        /// </summary>
        private void PopUpShowWindow()
        {
            if (epgWindow == null)
                return;
            epgWindow.showWindow();
            epgWindow.restarthideOSD();
        }

        private void PopUpHide()
        {
            if (epgWindow != null)
                epgWindow.hideWindow();
        }
    }
}

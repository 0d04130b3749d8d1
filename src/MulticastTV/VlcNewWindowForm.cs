/*
 * Plays one channel in an extra picture-in-picture window that stays on top, with libVLC drawing
 * into the form and sound muted. The constructor raises the main form's pipInstances count and
 * FormClosed lowers it. Load places the window, applies the window mode and starts playback.
 * Closing stops and disposes the player, and the last open window saves its location and size for
 * the next show. Keys and clicks on the video are handled here or passed on to the main form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using VideoLan;

namespace MulticastTV
{   public partial class VlcNewWindowForm : Form
    {	public delegate void delegateNoParams();

        /// <summary>
        /// Client and player are created in Load and disposed in stopAndClean; null means playback
        /// has been torn down.
        /// </summary>
        private VideoLanClient vlc_new;
        private VlcMediaPlayer player_new;
        private Form1 parent;
        public ChannelData cd;

        public VlcNewWindowForm(ChannelData _cd, Form1 _parent)
        {
            InitializeComponent();

            parent = _parent;

            cd = _cd;

            // The count includes this window and is lowered only in FormClosed, so Load and
            // FormClosing see how many windows are open at that moment.
            parent.pipInstances++;
            ar = parent.curar;

            this.Text = cd.Name;
        }

        private string ar = "default";

        private void VlcNewWindowForm_Load(object sender, EventArgs e)
        {
            //setup window location and size

            if(Properties.Settings.Default.FullScreen)
            {
                // This form is TopMost, so in full-screen mode the main window gives up TopMost
                // and this window can show above it.
                parent.TopMost = false;
            }

            //Restore saved window location, or stack additional windows below it
            
                if(parent.pipInstances <=1){
                    // A saved location of (0,0) counts as never saved, which leaves the default
                    // placement.
                    if (Properties.Settings.Default.ShowInNewWindowLocation != new Point(0, 0))
                    {
                        this.Location = Properties.Settings.Default.ShowInNewWindowLocation;
                    }
                }else if(parent.pipInstances>1)
                {
                    
                    int screenHeight = Screen.PrimaryScreen.Bounds.Height;

                    int new_y;
                    // Window n of the open count starts n-2 window heights below the saved Y; for
                    // example, saved Y 100, height 200, screen 1080 and three windows give 300.
                    new_y = Properties.Settings.Default.ShowInNewWindowLocation.Y + Properties.Settings.Default.ShowInNewWindowSize.Height * (parent.pipInstances-2);
                    // With less than two heights of room left at the bottom, the window goes the
                    // same distance above the saved Y instead, no higher than 0; for example,
                    // saved Y 700 with three windows gives 900 > 680, so 500.
                    if (new_y > (screenHeight - Properties.Settings.Default.ShowInNewWindowSize.Height * 2))
                    {
                        new_y = Math.Max(0, Properties.Settings.Default.ShowInNewWindowLocation.Y - Properties.Settings.Default.ShowInNewWindowSize.Height * (parent.pipInstances-2));
                    }
                    else
                    {
                        // Otherwise it moves one more height down, capped so its bottom edge stays
                        // on the primary screen; the 300 above becomes 500, and a second window
                        // sits right below the saved spot.
                        new_y = Math.Min(screenHeight - Properties.Settings.Default.ShowInNewWindowSize.Height, new_y + Properties.Settings.Default.ShowInNewWindowSize.Height);
                    }
                    this.Location = new Point(Properties.Settings.Default.ShowInNewWindowLocation.X, new_y);
                }
                
          
                // Under Mono the caption setWindowMode drops goes to the client area, the window
                // libVLC draws into, unless the form was moved first as the later windows are.
                Size client = ClientSize;
                setWindowMode();
                ClientSize = client;

            if (Properties.Settings.Default.ShowInNewWindowSize != new Size(0, 0))
            {
                // Applied after setWindowMode, so a saved size wins over the client size kept
                // across the mode change.
                this.Size = Properties.Settings.Default.ShowInNewWindowSize;
            }

            //setup process of video player
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            parent.pip_last_instance = null;
            parent.pip_last_instance = this;
            vlc_new = new VideoLanClient(baseDir);
            // Video renders into this form's window handle, and clicks on the video are then
            // handled through WM_PARENTNOTIFY in WndProc.
            player_new = vlc_new.NewMediaPlayer(Handle);
            player_new.StateChanged += new EventHandler<StateChangedEventArgs>(player_new_StateChanged);

            VlcMedia media_new;

            // Addresses without a scheme get the configured playlist prefix, while full URLs are
            // passed unchanged; both reach libVLC as UTF-8 bytes.
            if (!cd.Ip.Contains("://"))	//if not URL add prefix
            {
                media_new = vlc_new.NewMedia(Encoding.UTF8.GetBytes(Properties.Settings.Default.PlaylistPrefix+cd.Ip));
            }
            else	//for URL just put raw IP
            {
                media_new = vlc_new.NewMedia(Encoding.UTF8.GetBytes(cd.Ip));
            }
            // Crops 4 pixels from each edge of the picture.
            media_new.AddOption(Encoding.UTF8.GetBytes(":croppadd-croptop=4"));
            media_new.AddOption(Encoding.UTF8.GetBytes(":croppadd-cropbottom=4"));
            media_new.AddOption(Encoding.UTF8.GetBytes(":croppadd-cropleft=4"));
            media_new.AddOption(Encoding.UTF8.GetBytes(":croppadd-cropright=4"));
            player_new.Load(media_new);
            media_new.Dispose();
            player_new.Play();
            //set sound off
            player_new.Audio.Mute = true;
        }

        public void exit()
        {
			Close();
        }

        /// <summary>
        /// When WindowViewPIPV1 is set, an empty title with no control box leaves a sizable frame
        /// without a caption bar. Otherwise the channel name and the control box show. The setting
        /// is shared by every window and written to disk only when Settings.Save runs.
        /// </summary>
        private void setWindowMode()
        {
            //no border and full screen
            if (Properties.Settings.Default.WindowViewPIPV1)
            {
                this.Text = "";
                this.ControlBox = false;
                this.WindowState = FormWindowState.Normal;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                return;
            }
            
            //normal window with title
            ControlBox = true;
            this.Text = cd.Name;
            this.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The mute, minimal-mode and quit keys from settings are handled here. Any other key goes
        /// to the main form's KeyEventHandler, marshalled onto its thread through Invoke when
        /// required.
        /// </summary>
        private void VlcNewWindowForm_KeyDown(object sender, KeyEventArgs e)
        {
            //custom key handle
            if (e.KeyData == Properties.Settings.Default.KeyMute)
            {
                player_new.Audio.ToggleMute();
                return;
            }
            else if (e.KeyData == Properties.Settings.Default.KeyMinimal)
            {
                if (Properties.Settings.Default.WindowViewPIPV1)
                {
                    Properties.Settings.Default.WindowViewPIPV1 = false;
                }
                else {
                    Properties.Settings.Default.WindowViewPIPV1 = true;
                }
                setWindowMode();
                return;
            }
            else if (e.KeyData == Properties.Settings.Default.KeyQuit)
            {
				exit();
                return;
            }

            if (!parent.InvokeRequired)
            {
                parent.KeyEventHandler(e.KeyCode, e.KeyData);
            }
            else
            {
                parent.Invoke(new EventHandlerDelegate(parent.KeyEventHandler),
                    new object[] { e.KeyCode, e.KeyData }
                );
            }
        }

        private void VlcNewWindowForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Playback is stopped and released while the window handle it renders into still
            // exists.
            this.Invoke(new delegateNoParams(stopAndClean));

            //Save window location and size for next show
            if (parent.pipInstances <=1 )
            {
                // A window saves its position and size only when it is the sole open one, because
                // the count is not lowered until FormClosed; stacked windows never overwrite the
                // base position Load uses.
                Properties.Settings.Default.ShowInNewWindowLocation = this.Location;
                Properties.Settings.Default.ShowInNewWindowSize = this.Size;
                Properties.Settings.Default.Save();
            }
               player_new = null;
               vlc_new = null;
        }

        /// <summary>
        /// The null check makes a second call do nothing once the player is gone; the player is
        /// disposed before the client that created it.
        /// </summary>
        private void stopAndClean()
        {
            if (player_new != null)
            {
                player_new.Stop();
                player_new.Dispose();
                vlc_new.Dispose();
            }
            player_new = null;
            vlc_new = null;
            GC.Collect();
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
			exit();
        }

        private void minimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //custom key handle
            if (Properties.Settings.Default.WindowViewPIPV1)
            {
                Properties.Settings.Default.WindowViewPIPV1 = false;
            }
            else
            {
                Properties.Settings.Default.WindowViewPIPV1 = true;
            }
            setWindowMode();
        }

        private void muteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles only while the player exists and has neither ended nor stopped.
            if (player_new != null && player_new.State != VlcMediaState.Ended && player_new.State != VlcMediaState.Stopped)
            {
                if (player_new.Audio.Mute)
                {
					player_new.Audio.Mute = false;
				}
                else
                {
					player_new.Audio.Mute = true;
                }
            }
        }

        private void VlcNewWindowForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            parent.pipInstances--;
        }

        private void player_new_StateChanged(object sender, StateChangedEventArgs e)
        {
            switch (e.NewState)
            {
                case VlcMediaState.Buffering:
                    break;
                case VlcMediaState.Playing:
                    break;
                case VlcMediaState.Paused:
                    break;
                case VlcMediaState.Stopped:
                    break;
                case VlcMediaState.Ended:
                    break;
                case VlcMediaState.Error:
                    break;
            }
        }

        private void VlcNewWindowForm_MouseUp(object sender, MouseEventArgs e)
        {
            mouseleft = false;
        }

        /// <summary>
        /// Any mouse button starts a drag. The cursor's offset from the window's top-left corner is
        /// kept so MouseMove can move the window with it until MouseUp.
        /// </summary>
        private void VlcNewWindowForm_MouseDown(object sender, MouseEventArgs e)
        {
            distanceFormMouse = new Point(Cursor.Position.X-this.Location.X, Cursor.Position.Y-this.Location.Y);
            mouseleft = true;
        }

        private static bool mouseleft;
        private Point distanceFormMouse;

        private void VlcNewWindowForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseleft)
            {
                // For example, pressing at screen (500,300) on a window at (400,200) stores
                // (100,100), and moving the cursor to (600,350) puts the window at (500,250).
                this.Location = new Point(Cursor.Position.X-distanceFormMouse.X, Cursor.Position.Y-distanceFormMouse.Y);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages

            // if preview video is open - open OSD menu
            if (m.Msg == 0x0210) // WM_PARENTNOTIFY
            {
                // WParam carries the child window's event; button-down events are handled here and
                // kept from the base handler, while any other event is passed to it.
                int wp = (int)m.WParam;
                const int WM_LBUTTONDOWN = 0x0201;
                const int WM_MBUTTONDOWN = 0x0207;
                const int WM_RBUTTONDOWN = 0x0204;

                // osd menu - show
                switch (wp)
                {
                    case WM_LBUTTONDOWN:
                    case WM_RBUTTONDOWN:
                    case WM_MBUTTONDOWN:
                        {
                            if (vlc_new != null && player_new != null)
                            {
                                Point point = this.PointToClient(Cursor.Position);
                                // Only clicks strictly inside the form's outer width and height
                                // count.
                                if (!(point.X <= 0 || point.X >= Width || point.Y <= 0 || point.Y >= Height))
                                {
                                    if (m.WParam.ToInt32() == WM_RBUTTONDOWN)
                                    {
                                        this.Focus();
                                        // Right click focuses the window and opens its context
                                        // menu at the cursor.
                                        contextMenuStrip1.Show(Cursor.Position);
                                    }
                                    
                                    if (m.WParam.ToInt32() == WM_LBUTTONDOWN)
                                    {
                                        // Left click sends an Escape keystroke to the active
                                        // window.
                                        SendKeys.Send("{ESC}");
                                    }
                                }
                            }
                        }
                        break;
                    default:
                        base.WndProc(ref m);
                        break;
                }
            }
            else if ((0x8888 == m.Msg) && (true == Properties.Settings.Default.RemoteMode2))
            {
                //if in remote mode

                PostMessage(this.parent.Handle, m.Msg, m.WParam.ToInt32(), m.LParam.ToInt32());
                // With RemoteMode2 on, message 0x8888 is posted to the main form unchanged and
                // answered with zero here, and the base handler never sees it.
                m.Result = IntPtr.Zero;
            }
            else
            {
                // For all non-handled messages, just call the base class.
                base.WndProc(ref m);
            }
        }
    }
}

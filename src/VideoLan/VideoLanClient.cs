using System;

namespace VideoLan
{
    /// <summary>
    /// A libvlc instance object (libvlc_instance_t)
    /// </summary>
    public class VideoLanClient : IDisposable
    {
        /// <summary>
        /// Native libvlc_instance_t handle. It is zero before creation and again after release.
        /// </summary>
        internal IntPtr p_instance;
        internal String RootPath;
        internal String PluginPath;

        /// <summary>
        /// Constructs a new libvlc instance
        /// </summary>
        public VideoLanClient()
        {
            Initialize(AppDomain.CurrentDomain.BaseDirectory, MulticastTV.Globals.vlcargs );
        }

        public VideoLanClient(String VlcDirectory)
        {
            Initialize(VlcDirectory, MulticastTV.Globals.vlcargs );
        }

        public VideoLanClient(String VlcDirectory, String[] args)
        {
            Initialize(VlcDirectory, args);
        }
        
        /// <summary>
        /// Releases the native instance when Dispose was never called.
        /// </summary>
        ~VideoLanClient()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releasing only a non-zero handle and then zeroing it makes a second Dispose, or the
        /// finalizer after Dispose, do nothing.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (p_instance != IntPtr.Zero)
            {
                LibVlcCore.libvlc_release(p_instance);
            }
            p_instance = IntPtr.Zero;   // Instance released pointer set to zero
        }

        private void Initialize(String VlcDirectory, String[] args)
        {
            RootPath = VlcDirectory;

            // Change current dir, as VLC is not capable of finding the Plugins folder
            String CurrDir = Environment.CurrentDirectory;
            // The current directory is process-wide, so every thread sees VlcDirectory until it is
            // restored below.
            Environment.CurrentDirectory = VlcDirectory;

            // libvlc takes the argument count separately from the array, so the two must match. A
            // null args throws here, before the native call.
            try
            {
                p_instance = LibVlcCore.libvlc_new(args.Length, args);
            }
            finally
            {
                // Restore current dir.
                Environment.CurrentDirectory = CurrDir;
            }
        }

        /**
         * Construct a VlcMedia object from a media resource location (libvlc_media_t)
         * @param MRL
         * MRL of the media resource location
         * @return
         * A VlcMedia object
         */
        public VlcMedia NewMedia(byte[] MRL)
        {
            // The MRL goes to libvlc as raw bytes, so the caller decides its encoding and
            // termination.
            IntPtr p_media = LibVlcMedia.libvlc_media_new_location(p_instance, MRL);
            return new VlcMedia(p_media);
        }

        /**
         * Construct a new VlcMediaList object (libvlc_media_list_t)
         * @return
         * A VlcMediaList object
         */
        public VlcMediaList NewMediaList()
        {
            IntPtr p_list = LibVlcMediaList.libvlc_media_list_new(p_instance);
            return new VlcMediaList(this, p_list);
        }

        /**
         * Construct a vlc media player object (libvlc_media_player_t)
         * @param parent
         * the parent windows handle
         * @return
         * A new VlcMediaPlayer object
         */
        public VlcMediaPlayer NewMediaPlayer(IntPtr parent)
        {
            IntPtr p_mdp = LibVlcMediaPlayer.libvlc_media_player_new(p_instance);
            // Setting the window before wrapping makes video draw inside the parent instead of a
            // separate window.
            if (Environment.OSVersion.Platform == PlatformID.Unix) LibVlcVideo.libvlc_media_player_set_xwindow(p_mdp, (uint)parent); else LibVlcMediaPlayer.libvlc_media_player_set_hwnd(p_mdp, parent);
            return new VlcMediaPlayer(this, p_mdp);
        }

        /**
         * Construct a vlc media player object from a media object (libvlc_media_player_t)
         * @param parent
         * the parent windows handle
         * @param media
         * a media object
         * @return
         * A new VlcMediaPlayer object
         */
        public VlcMediaPlayer NewMediaPlayer(IntPtr parent, VlcMedia media)
        {
            // This player is created from the media handle, not from p_instance.
            IntPtr p_mdp = LibVlcMediaPlayer.libvlc_media_player_new_from_media(media.p_media);
            if (Environment.OSVersion.Platform == PlatformID.Unix) LibVlcVideo.libvlc_media_player_set_xwindow(p_mdp, (uint)parent); else LibVlcMediaPlayer.libvlc_media_player_set_hwnd(p_mdp, parent);
            return new VlcMediaPlayer(this, p_mdp);
        }

        /**
         * Constucts a new media list player (vlc_media_list_player_t)
         * @param parent
         * the parent windows handle
         * @return
         * A new VlcMediaListPlayer object
         */
        public VlcMediaListPlayer NewMediaListPlayer(IntPtr parent)
        {
            // Starts with a new, empty playlist.
            return NewMediaListPlayer(parent, NewMediaList());
        }

        /**
         * Constucts a new media list player (vlc_media_list_player_t)
         * @param parent
         * the parent windows handle
         * @param playlist
         * the playlist
         * @return
         * A new VlcMediaListPlayer object
         */
        public VlcMediaListPlayer NewMediaListPlayer(IntPtr parent, VlcMediaList playlist)
        {
            // The list player holds no window itself. It gets one only through this plain player,
            // so both handles go to the wrapper.
            IntPtr mp = LibVlcMediaPlayer.libvlc_media_player_new(p_instance);
            if (Environment.OSVersion.Platform == PlatformID.Unix) LibVlcVideo.libvlc_media_player_set_xwindow(mp, (uint)parent); else LibVlcMediaPlayer.libvlc_media_player_set_hwnd(mp, parent);
            IntPtr p_mlp = LibVlcMediaListPlayer.libvlc_media_list_player_new(p_instance);
            return new VlcMediaListPlayer(this, playlist, p_mlp, mp);
        }

        /// <summary>
        /// Returns a version string for the vlc libraries
        /// </summary>
        /// <returns>
        /// Version string for libvlc
        /// </returns>
        public String GetLibVlcVersion()
        {
            return LibVlcCore.libvlc_get_version();
        }

        public String GetCompiler()
        {
            return LibVlcCore.libvlc_get_compiler();
        }

        public String GetChanges()
        {
            return LibVlcCore.libvlc_get_changeset();
        }
    }
}

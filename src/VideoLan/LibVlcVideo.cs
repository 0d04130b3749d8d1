using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    /// <summary>
    /// libvlc 3 video entry points that LibVlcMediaPlayer and LibVlcVideoControls don't declare in
    /// the form needed here.
    /// </summary>
    internal static class LibVlcVideo
    {
        /// <summary>
        /// Set an X Window System drawable where the media player should render its video output
        /// (on Linux; a Windows Forms control's Handle is its X11 window under Mono)
        /// </summary>
        public static void libvlc_media_player_set_xwindow(IntPtr p_mi, uint drawable)
        {
            set_xwindow(p_mi, drawable);
            // On Windows libvlc's video window hands clicks on to its parent (WM_PARENTNOTIFY);
            // an X11 one keeps the keys and clicks, so it takes none and the control gets them.
            LibVlcVideoControls.libvlc_video_set_key_input(p_mi, 0);
            LibVlcVideoControls.libvlc_video_set_mouse_input(p_mi, 0);
        }

        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_xwindow", CallingConvention = CallingConvention.Cdecl)]
        private static extern void set_xwindow(IntPtr p_mi, uint drawable);
    }
}

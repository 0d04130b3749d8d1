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
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_xwindow", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_xwindow(IntPtr p_mi, uint drawable);

        /// <summary>
        /// Get current video aspect ratio; the string is the caller's to free (libvlc_free), 0 if default
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_aspect_ratio", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_aspect_ratio(IntPtr p_mi);

        /// <summary>
        /// Get current crop filter geometry; the string is the caller's to free (libvlc_free), 0 if unset
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_crop_geometry", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_crop_geometry(IntPtr p_mi);
    }
}

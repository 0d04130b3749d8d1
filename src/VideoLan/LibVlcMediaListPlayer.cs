using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcMediaListPlayer
    {
        /// <summary>
        /// Create new media_list_player
        /// </summary>
        /// <param name="p_instance">The libvlc instance</param>
        /// <returns>Media list player instance or 0 on error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_list_player_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_list_player_new(IntPtr p_instance);

        /// <summary>
        /// Replace media player in media_list_player with this instance
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_list_player_set_media_player", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_list_player_set_media_player(IntPtr p_mlp, IntPtr p_mi);

        /// <summary>
        /// Set the media list associated with the player
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_list_player_set_media_list", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_list_player_set_media_list(IntPtr p_mlp, IntPtr p_mlist);
    }
}

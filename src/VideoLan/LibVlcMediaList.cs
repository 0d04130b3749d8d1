using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcMediaList
    {
        /// <summary>
        /// Create an empty media list
        /// </summary>
        /// <param name="p_instance">The libvlc instance</param>
        /// <returns>An empty media list, or 0 on error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_media_list_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_list_new(IntPtr p_instance);
    }
}

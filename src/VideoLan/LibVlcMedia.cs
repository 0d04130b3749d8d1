using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcMedia
    {
        /// <summary>
        /// Create a media with a certain given media resource location
        /// </summary>
        /// <param name="p_instance">The libvlc instance</param>
        /// <param name="psz_mrl">The MRL, UTF-8 bytes</param>
        /// <returns>The newly created media or 0 on error</returns>
        public static IntPtr libvlc_media_new_location(IntPtr p_instance, byte[] psz_mrl)
        {
            return new_location(p_instance, zeroTerminated(psz_mrl));
        }

        [DllImport("libvlc", EntryPoint = "libvlc_media_new_location", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr new_location(IntPtr p_instance, [MarshalAs(UnmanagedType.LPArray)]byte[] psz_mrl);

        /// <summary>
        /// Add an option to the media (e.g. ":sout=..."), UTF-8 bytes
        /// </summary>
        public static void libvlc_media_add_option(IntPtr p_md, byte[] ppsz_options)
        {
            add_option(p_md, zeroTerminated(ppsz_options));
        }

        [DllImport("libvlc", EntryPoint = "libvlc_media_add_option", CallingConvention = CallingConvention.Cdecl)]
        private static extern void add_option(IntPtr p_md, [MarshalAs(UnmanagedType.LPArray)]byte[] ppsz_options);

        /// <summary>
        /// Callers hand Encoding.GetBytes output, which has no terminating zero; libvlc reads a C string.
        /// </summary>
        private static byte[] zeroTerminated(byte[] s)
        {
            if (s.Length > 0 && s[s.Length - 1] == 0)
                return s;
            byte[] z = new byte[s.Length + 1];
            Array.Copy(s, z, s.Length);
            return z;
        }

        /// <summary>
        /// Retain a reference to a media descriptor object
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_retain", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_retain(IntPtr p_md);

        /// <summary>
        /// Decrement the reference count of a media descriptor object
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_release(IntPtr p_md);

        /// <summary>
        /// Get current state of media descriptor object
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_state", CallingConvention = CallingConvention.Cdecl)]
        public static extern VlcMediaState libvlc_media_get_state(IntPtr p_md);

        /// <summary>
        /// Get duration (in ms) of media descriptor object item, or -1 on error
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_duration", CallingConvention = CallingConvention.Cdecl)]
        public static extern long libvlc_media_get_duration(IntPtr p_md);

        /// <summary>
        /// The mrl and meta strings are allocated for the caller, who frees them with libvlc_free.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_mrl", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_mrl(IntPtr p_md);

        [DllImport("libvlc", EntryPoint = "libvlc_media_get_meta", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_meta(IntPtr p_md, VlcMeta e_meta);

        /// <summary>
        /// Get the media resource locator (mrl) from a media descriptor object
        /// </summary>
        public static string libvlc_media_get_mrl(IntPtr p_md)
        {
            return LibVlcCore.TakeString(get_mrl(p_md));
        }

        /// <summary>
        /// Read the meta of the media, or null if the media has not been parsed
        /// </summary>
        public static string libvlc_media_get_meta(IntPtr p_md, VlcMeta e_meta)
        {
            return LibVlcCore.TakeString(get_meta(p_md, e_meta));
        }
    }
}

using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcCore
    {
        /// <summary>
        /// Create and initialize a libvlc instance
        /// </summary>
        /// <param name="argc">The number of arguments in argv</param>
        /// <param name="argv">Command-line-type arguments</param>
        /// <returns>The libvlc instance or 0 in case of error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_new(int argc, string[] argv);

        /// <summary>
        /// Decrement the reference count of a libvlc instance, and destroy it if it reaches zero
        /// </summary>
        /// <param name="p_instance">The instance to destroy</param>
        [DllImport("libvlc", EntryPoint = "libvlc_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_release(IntPtr p_instance);

        /// <summary>
        /// Frees a heap allocation returned by a libvlc function (e.g. an mrl or meta string)
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_free", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_free(IntPtr ptr);

        /// <summary>
        /// The three strings below are static in libvlc and must not be freed, so they come back
        /// as pointers and are copied.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_get_version", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_version();

        [DllImport("libvlc", EntryPoint = "libvlc_get_compiler", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_compiler();

        [DllImport("libvlc", EntryPoint = "libvlc_get_changeset", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr get_changeset();

        /// <summary>
        /// Retrieve libvlc version, e.g. "3.0.18 Vetinari"
        /// </summary>
        public static string libvlc_get_version()
        {
            return Marshal.PtrToStringAnsi(get_version());
        }

        /// <summary>
        /// Retrieve libvlc compiler version
        /// </summary>
        public static string libvlc_get_compiler()
        {
            return Marshal.PtrToStringAnsi(get_compiler());
        }

        /// <summary>
        /// Retrieve libvlc changeset
        /// </summary>
        public static string libvlc_get_changeset()
        {
            return Marshal.PtrToStringAnsi(get_changeset());
        }

        /// <summary>
        /// Copies a string that libvlc allocated for the caller and frees it with libvlc_free.
        /// </summary>
        internal static string TakeString(IntPtr psz)
        {
            if (psz == IntPtr.Zero)
                return null;
            string s = Marshal.PtrToStringAnsi(psz);
            libvlc_free(psz);
            return s;
        }
    }
}

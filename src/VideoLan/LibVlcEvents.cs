using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    internal static class LibVlcEvents
    {
        /// <summary>
        /// Register for an event notification
        /// </summary>
        /// <param name="p_event_manager">The event manager of the object (e.g. a media player)</param>
        /// <param name="i_event_type">The event to register for</param>
        /// <param name="f_callback">The function to call when i_event_type occurs; keep it referenced</param>
        /// <param name="user_data">User provided data to carry with the event</param>
        /// <returns>0 on success, ENOMEM on error</returns>
        [DllImport("libvlc", EntryPoint = "libvlc_event_attach", CallingConvention = CallingConvention.Cdecl)]
        public static extern int libvlc_event_attach(IntPtr p_event_manager, VlcEventType i_event_type, VlcCallback f_callback, IntPtr user_data);

        /// <summary>
        /// Unregister an event notification
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_event_detach", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_event_detach(IntPtr p_event_manager, VlcEventType i_event_type, VlcCallback f_callback, IntPtr user_data);
    }
}

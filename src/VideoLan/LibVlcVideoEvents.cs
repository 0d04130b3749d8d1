/*
 * Declares Cdecl delegate types for native callbacks, each receiving an event by reference and a
 * user-data pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace VideoLan
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void VlcCallback(ref VlcCallbackArgs Event, IntPtr UserData);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void VlcEventCallback(ref LibVlcEventInfo libvlc_event, IntPtr data);
}
